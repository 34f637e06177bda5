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
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.SafeZone.Core.Protocol
{
	/// <summary>
	/// Extension that defines a floor of a region (optionally multi-floored regions).
	/// </summary>
	[PublicAPI]
	public class XSafeZoneRegionFloor : XFragment<XSafeZoneRegionFloor>
	{
		/// <summary>
		/// Nothing in this class reads this, hence UsedImplicitly. It fixes the child element
		/// order: data form, then features, then overrides.
		/// </summary>
		[UsedImplicitly]
		static readonly XName[] ElementOrder = 
		{
			XDataForm.XName,
			XSafeZoneFeatures.XName,
			XSafeZoneOverrides.XName
		};

		public static readonly XName XName = XSafeZoneNames.Namespace.GetName ("floor");

		/// <summary>
		/// Cast from XElement.
		/// </summary>
		public static explicit operator XSafeZoneRegionFloor (XElement value)
		{
			return Cast (value);
		}

		/// <summary>
		/// Converted from plain strings, so these names carry no namespace, unlike the floor
		/// element itself.
		/// </summary>
		static readonly XName RegionGroupIdName = "region-group";
		static readonly XName RegionGroupVersionName = "region-group-ver";

		/// <summary>
		/// Implicit cast to data form.
		/// </summary>
		public static implicit operator XDataForm (XSafeZoneRegionFloor value)
		{
			// A null floor yields a null form rather than throwing.
			return value?.DataForm;
		}

		public XDataForm DataForm
		{
			get
			{
				return Get<XDataForm> ();
			}
			set
			{
				Set (value);
			}
		}

		[JsonProperty("x.fields")]
		public new XSafeZoneRegionFormFields Fields
		{
			get
			{
				// Builds a new wrapper over this floor on every call.
				return (XSafeZoneRegionFormFields)(XFragment) this;
			}
			set
			{
				// Turns the fields back into a data form and stores it in place of the current
				// one.
				Set ((XDataForm)(XDataFormFields) value);
			}
		}

		/// <summary>
		/// The display name for the region on the floor.
		/// </summary>
		/// <value>The display name or level.</value>
		public string DisplayNameOrLevel
		{
			get
			{
				// Falls back to the level as an invariant string, so level 2 with no display name
				// gives "2". Null when neither is set.
				return Fields.DisplayName ?? Level?.ToStringInvariant ();
			}
		}

		/// <summary>
		/// Gets or sets the feature.
		/// </summary>
		/// <value>The feature.</value>
		public IEnumerable<XSafeZoneFeature> Features
		{
			get
			{
				// Never null. A missing features element reads as an empty sequence.
				return Get<XSafeZoneFeatures> ()?.Features ?? Enumerable.Empty<XSafeZoneFeature> ();
			}
			set
			{
				// A null or empty sequence removes the features element instead of writing an
				// empty one.
				Set<XSafeZoneFeatures> (value != null && !value.IsEmpty () ? new XSafeZoneFeatures { Features = value } : null);
			}
		}

		/// <summary>
		/// Does this region contain scheduled overrides
		/// </summary>
		public bool HasSchedule
		{
			get
			{
				// False when there are no overrides.
				return Overrides.Any (x => x.HasSchedule);
			}
		}

		/// <summary>
		/// Gets or sets the floor number.
		/// </summary>
		/// <value>The floor number.</value>
		public int? Level
		{
			get
			{
				return Get<int?> (LevelName);
			}
			set
			{
				Set (LevelName, value);
			}
		}

		static readonly XName LevelName = "level";

		/// <summary>
		/// Gets or sets the overrides.
		/// </summary>
		/// <value>The overrides.</value>
		public IEnumerable<XSafeZoneOverride> Overrides
		{
			get
			{
				return Get<XSafeZoneOverrides> ()?.Overrides ?? Enumerable.Empty<XSafeZoneOverride> ();
			}
			set
			{
				// As with Features, null or empty removes the overrides element.
				Set<XSafeZoneOverrides> (value != null && !value.IsEmpty () ? new XSafeZoneOverrides { Overrides = value } : null);
			}
		}


		/// <summary>
		/// The identifier for the region group that contains this region.
		/// </summary>
		/// <value>The identifier for the region group that contains this region.</value>
		public XStringId RegionGroupId
		{
			get
			{
				return Get<XStringId>(RegionGroupIdName);
			}
			set
			{
				Set(RegionGroupIdName, value);
			}
		}

		public string RegionGroupVersion
		{
			get
			{
				return Get<string>(RegionGroupVersionName);
			}
			set
			{
				Set(RegionGroupVersionName, value);
			}
		}

		/// <summary>
		/// Gets the effective values as applied to a region.
		/// </summary>
		/// <param name="region">The region to inherit from.</param>
		public XSafeZoneRegionFloor AsFlattened ([NotNull] XSafeZoneRegion region, XSafeZoneRegionGroup regionGroup)
		{
			region.ValidateNotNull(nameof(region));
			// Level and group id come from this floor, but the version comes from regionGroup, so
			// it is null when no group is passed. Overrides are copied as they stand; only the
			// form and the features take inherited values.
			return new XSafeZoneRegionFloor
			{
				Level = Level,
				RegionGroupId = RegionGroupId,
				RegionGroupVersion = regionGroup?.Version,
				DataForm = this.InheritDataForm (region, regionGroup),
				Features = this.InheritFeatures (region, regionGroup),
				Overrides = Overrides
			};
		}

		/// <summary>
		/// Return the first matching feature with the given name.
		/// </summary>
		/// <returns>The feature.</returns>
		/// <param name="name">The name of the feature to match.</param>
		public XSafeZoneFeature Feature ([NotNull] XStringId name)
		{
			name.ValidateNotNull(nameof(name));
			// Null when no feature has this name; with duplicates the first one wins.
			return Features.FirstOrDefault (x => x.Name == name);
		}

		/// <summary>
		/// Gets the overrides that are to be applied to this object.
		/// </summary>
		/// <returns>The overrides.</returns>
		/// <param name="tags">The tags.</param>
		public IEnumerable<XSafeZoneOverride> OverridesFor (XTags tags)
		{
			// Lazy, so the tags are tested again on each enumeration.
			return Overrides.Where (x => x.AppliesTo (tags));
		}

		/// <summary>
		/// Returns a copy of this instance with any feature element that contains an empty property element removed. 
		/// </summary>
		public XSafeZoneRegionFloor WithoutEmptyFeatures ()
		{
			// Works on a deep clone so this floor is left unchanged.
			var clone = DeepClone ();
			// ToArray materialises the filter before the setter replaces the features it reads
			// from. If every feature is empty, the setter drops the features element.
			clone.Features = clone.Features.Where(x => !XSafeZoneFeature.IsEmpty (x)).ToArray ();
			return clone;
		}
	}
}
