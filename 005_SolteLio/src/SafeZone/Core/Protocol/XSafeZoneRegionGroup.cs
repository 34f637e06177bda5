/*
 * Wraps an XML element describing a safezone region group. Unqualified attributes hold the
 * safezone, id, alliance, member ids and version. Namespaced child elements hold a data form, a
 * features container and an overrides container. Every property reads or writes that element
 * through the fragment helpers, so a value set through one property is what the others see.
 * ToAlliance builds a copy that belongs to the alliance safezone, using GetIdForAlliance for the
 * new id and keeping the old safezone and region as member ids. The Features and Overrides views
 * return empty sequences when their container is missing, so the lookup and filter methods never
 * see null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Core.Domain;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneRegionGroup : XFragment<XSafeZoneRegionGroup>
	{
		private static readonly XName IdName = "id";

		private static readonly XName SafeZoneIdName = "safezone";

		private static readonly XName AllianceIdName = "alliance";

		private static readonly XName MemberSafeZoneIdName = "member-safezone";

		private static readonly XName MemberIdName = "member-id";

		private static readonly XName VersionName = "ver";

		public const string JName = "sz_region_group";

		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("region-group");

		/// <summary>
		/// Lists the three child element names in the sequence data form, features, overrides.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XDataForm.XName, XSafeZoneFeatures.XName, XSafeZoneOverrides.XName };

		public static explicit operator XSafeZoneRegionGroup(XElement value)
		{
			return Cast(value);
		}

		/// <summary>
		/// The null-conditional makes a null group convert to a null form instead of throwing.
		/// </summary>
		public static implicit operator XDataForm(XSafeZoneRegionGroup value)
		{
			return value?.DataForm;
		}

		/// <summary>
		/// Joins the two ids with a colon, using their string forms. For example, safezone "sz1"
		/// and region "north" give "sz1:north".
		/// </summary>
		public static XStringId GetIdForAlliance([NotNull] XServerId safeZoneId, [NotNull] XStringId regionId)
		{
			XStringId result;
			result = string.Format("{0}:{1}", safeZoneId, regionId);
			return result;
		}

		public XServerId SafeZoneId
		{
			get
			{
				return this.Get<XServerId>(SafeZoneIdName);
			}
			set
			{
				this.Set(SafeZoneIdName, value);
			}
		}

		public XStringId Id
		{
			get
			{
				return this.Get<XStringId>(IdName);
			}
			set
			{
				this.Set(IdName, value);
			}
		}

		public XServerId AllianceId
		{
			get
			{
				return this.Get<XServerId>(AllianceIdName);
			}
			set
			{
				this.Set(AllianceIdName, value);
			}
		}

		/// <summary>
		/// Checks only that the alliance attribute is present, not what it holds.
		/// </summary>
		public bool IsAlliance => HasAttr(AllianceIdName);

		public XServerId MemberSafeZoneId
		{
			get
			{
				return this.Get<XServerId>(MemberSafeZoneIdName);
			}
			set
			{
				this.Set(MemberSafeZoneIdName, value);
			}
		}

		public XStringId MemberId
		{
			get
			{
				return this.Get<XStringId>(MemberIdName);
			}
			set
			{
				this.Set(MemberIdName, value);
			}
		}

		public string Version
		{
			get
			{
				return this.Get<string>(VersionName);
			}
			set
			{
				this.Set(VersionName, value);
			}
		}

		public XDataForm DataForm
		{
			get
			{
				return this.Get<XDataForm>();
			}
			set
			{
				this.Set(value);
			}
		}

		/// <summary>
		/// The getter hands back the group itself, so reading Fields depends on a conversion from
		/// this group to the fields type. The setter casts the fields to a data form and stores
		/// that as the data form child.
		/// </summary>
		[JsonProperty("x.fields")]
		public XSafeZoneRegionFormFields Fields
		{
			get
			{
				return this;
			}
			set
			{
				this.Set((XDataForm)value);
			}
		}

		/// <summary>
		/// Falls back to the id's string form when the form gives no display name.
		/// </summary>
		public string DisplayNameOrId => Fields.DisplayName ?? (string) Id;

		public IEnumerable<XSafeZoneFeature> Features
		{
			get
			{
				var cRegionGroup = this.Get<XSafeZoneFeatures>();
				return cRegionGroup?.Features ?? Enumerable.Empty<XSafeZoneFeature>();
			}
			set
			{
				// A null or empty sequence passes null instead of an empty features wrapper. The
				// sequence is enumerated once by IsEmpty and again when stored.
				Set(value != null && !value.IsEmpty() ? new XSafeZoneFeatures { Features = value } : null);
			}
		}

		public IEnumerable<XSafeZoneOverride> Overrides
		{
			get
			{
				var cRegionGroup = this.Get<XSafeZoneOverrides>();
				return cRegionGroup?.Overrides ?? Enumerable.Empty<XSafeZoneOverride>();
			}
			set
			{
				Set(value != null && !value.IsEmpty() ? new XSafeZoneOverrides {  Overrides = value } : null);
			}
		}

		/// <summary>
		/// False when there are no overrides, because Any on an empty sequence is false.
		/// </summary>
		public bool HasSchedule => Overrides.Any(x => x.HasSchedule);

		/// <summary>
		/// SafeZoneId and Id must be set. AllianceId may be missing, but when set it must pass the
		/// alliance id check.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(Id), Id);
			Argument.IsAllianceIdOrNull(nameof(AllianceId), AllianceId);
		}

		public XSafeZoneRegionGroup ToAlliance()
		{
			// Both ids are read before cloning because the clone callback overwrites them.
			var allianceId = AllianceId;
			var safeZoneId = SafeZoneId;
			// Throws unless SafeZoneId is a safezone id and AllianceId is an alliance id.
			if (!XSafeZone.IsSafeZoneId(safeZoneId) || !XSafeZone.IsAllianceId(allianceId))
				throw new InvalidOperationException("Region must not be in an alliance SafeZone.");
			var regionId = Id;
			var allianceRegionId = GetIdForAlliance(safeZoneId, regionId);
			// Example: group "north" in safezone S with alliance A gives a clone with SafeZoneId
			// A, no alliance, Id "S:north", MemberSafeZoneId S and MemberId "north". The callback
			// edits only the clone x.
			var allianceRegionGroup = this.DeepClone(x =>
													{
														x.SafeZoneId = allianceId;
														x.AllianceId = null;
														x.Id = allianceRegionId;
														x.MemberSafeZoneId = safeZoneId;
														x.MemberId = regionId;
													});
			return allianceRegionGroup;
		}

		public XSafeZoneFeature Feature([NotNull] XStringId name)
		{
			XSafeZoneFeature result;
			// Returns the first feature whose name matches, or null when none does.
			result = Features.FirstOrDefault(x => x.Name == name);
			return result;
		}

		public XSafeZoneFeature Feature([NotNull] XNamespace ns)
		{
			XSafeZoneFeature result;
			// Turns the namespace into a string id and searches features by that name.
			result = Feature((XStringId)ns);
			return result;
		}

		public IEnumerable<XSafeZoneOverride> OverridesFor(XTags tags)
		{
			// The filter is lazy, so it runs again each time the result is enumerated.
			return Overrides.Where(x => x.AppliesTo(tags));
		}

		public XSafeZoneRegionGroup WithoutEmptyFeatures()
		{
			var cloned = DeepClone();
			// ToArray fixes the filtered list before it reaches the setter. If every feature is
			// empty, the setter gets an empty array and stores null.
			cloned.Features = cloned.Features.Where(x => !XSafeZoneFeature.IsEmpty(x)).ToArray();
			return cloned;
		}
	}
}
