/*
 * Wraps an XML element describing one safe-zone region: attributes hold its ids, version, group
 * link and any alliance or member ids, and child elements hold a data form, polygon, overlays,
 * features, floors and overrides. Every property reads and writes the element through the
 * XFragment base's Get, GetAll and Set helpers, so the XML itself is the only state. AsFlattened
 * builds a fresh region whose form data and features are merged from its group. ToAlliance re-keys
 * a deep clone into its alliance's id space. WithoutEmptyFeatures and DeepClone return copies and
 * leave this instance unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Core.Domain;
using Newtonsoft.Json;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.SafeZone.Core.Protocol
{
    public class XSafeZoneRegion : XFragment<XSafeZoneRegion>
    {
        public const string JName = "sz_region";

        [UsedImplicitly]
        static readonly XName[] ElementOrder = {XDataForm.XName, XGeoPolygon.XName, XSafeZoneOverlay.XName, XSafeZoneFeatures.XName, XSafeZoneRegionFloor.XName, XSafeZoneOverrides.XName};

        static readonly XName SafeZoneIdName = (XName) "safezone";
        static readonly XName IdName = (XName) "id";
        static readonly XName AllianceIdName = (XName) "alliance";
        static readonly XName MemberSafeZoneIdName = (XName) "member-safezone";
        static readonly XName MemberIdName = (XName) "member-id";
        static readonly XName MemberGroupIdName = (XName) "member-group";
        static readonly XName VersionName = (XName) "ver";
        static readonly XName GroupIdName = (XName) "group";
        static readonly XName GroupVersionName = (XName) "group-ver";
        /// <summary>
        /// Hides the base XName so this fragment is matched as "region" in the safe-zone namespace.
        /// </summary>
        public static new readonly XName XName = XSafeZoneNames.Namespace.GetName("region");
        public static explicit operator XSafeZoneRegion(XElement value) => Cast(value);
        /// <summary>
        /// A null region converts to a null data form instead of throwing.
        /// </summary>
        public static implicit operator XDataForm(XSafeZoneRegion value) => value?.DataForm;

        /// <summary>
        /// Prefixes a region id with its safe zone id, so safe zone "S" and region "r1" give
        /// "S:r1". This keeps regions from different member safe zones apart once they share one
        /// alliance.
        /// </summary>
        public static XStringId GetIdForAlliance([NotNull] XServerId safeZoneId, [NotNull] XStringId regionId)
        {
            return (XStringId) $"{safeZoneId}:{regionId}";
        }

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        public XStringId Id
        {
            get { return Get<XStringId>(IdName); }
            set { Set(IdName, value); }
        }

        public XServerId AllianceId
        {
            get { return Get<XServerId>(AllianceIdName); }
            set { Set(AllianceIdName, value); }
        }

        /// <summary>
        /// True whenever the alliance attribute is present, whatever its value.
        /// </summary>
        public bool IsAlliance => HasAttr(AllianceIdName);

        public XServerId MemberSafeZoneId
        {
            get { return Get<XServerId>(MemberSafeZoneIdName); }
            set { Set(MemberSafeZoneIdName, value); }
        }

        public XStringId MemberId
        {
            get { return Get<XStringId>(MemberIdName); }
            set { Set(MemberIdName, value); }
        }

        public XStringId MemberGroupId
        {
            get { return Get<XStringId>(MemberGroupIdName); }
            set { Set(MemberGroupIdName, value); }
        }

        public string Version
        {
            get { return Get<string>(VersionName); }
            set { Set(VersionName, value); }
        }

        public XStringId GroupId
        {
            get { return Get<XStringId>(GroupIdName); }
            set { Set(GroupIdName, value); }
        }

        public string GroupVersion
        {
            get { return Get<string>(GroupVersionName); }
            set { Set(GroupVersionName, value); }
        }

        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        [CanBeNull]
        [JsonProperty("x.fields")]
        public XSafeZoneRegionFormFields Fields
        {
            // Not a separate child element: the fragment itself is cast to the form-fields view.
            // The setter writes that view back as the data form child.
            get { return (XSafeZoneRegionFormFields) (XFragment) this; }
            set { Set((XDataForm) (XDataFormFields) value); }
        }

        /// <summary>
        /// Falls back to the region id when the form gives no display name.
        /// </summary>
        public string DisplayNameOrId => Fields.DisplayName ?? (string) Id;

        public XGeoPolygon Polygon
        {
            get { return Get<XGeoPolygon>(); }
            set { Set(value); }
        }

        public bool IsPolygon => Polygon != null;

        [CanBeNull]
        public XSafeZoneOverlay DefaultOverlay
        {
            // The default overlay is the first overlay child that has no Level.
            get { return Element.Elements(XSafeZoneOverlay.XName).Select(x => (XSafeZoneOverlay) x).FirstOrDefault(x => !x.Level.HasValue); }
            set
            {
                // Removes every level-less overlay and then puts the new one first. At most one
                // default remains and it comes before the levelled overlays, and assigning null
                // only removes defaults.
                var overlays = Overlays.ToList();
                overlays.RemoveAll(x => !x.Level.HasValue);
                if (value != null) overlays.Insert(0, value);
                Overlays = overlays;
            }
        }

        public IEnumerable<XSafeZoneFeature> Features
        {
            // A missing features wrapper reads as an empty sequence, never null.
            get { return Get<XSafeZoneFeatures>()?.Features ?? Enumerable.Empty<XSafeZoneFeature>(); }
            // A null or empty sequence removes the wrapper element instead of writing an empty
            // one.
            set { Set(value != null && !value.IsEmpty() ? new XSafeZoneFeatures {Features = value} : null); }
        }

        public IEnumerable<XSafeZoneRegionFloor> Floors
        {
            get { return GetAll<XSafeZoneRegionFloor>(); }
            set { Set(value); }
        }

        public IEnumerable<XSafeZoneOverlay> Overlays
        {
            get { return GetAll<XSafeZoneOverlay>(); }
            set { Set(value); }
        }

        public IEnumerable<XSafeZoneOverride> Overrides
        {
            get { return Get<XSafeZoneOverrides>()?.Overrides ?? Enumerable.Empty<XSafeZoneOverride>(); }
            // Same rule as Features: null or empty removes the overrides wrapper.
            set { Set(value != null && !value.IsEmpty() ? new XSafeZoneOverrides {Overrides = value} : null); }
        }

        /// <summary>
        /// False when there are no overrides.
        /// </summary>
        public bool HasSchedule => Overrides.Any(x => x.HasSchedule);

        /// <summary>
        /// Both ids are required. An alliance id and a polygon may be absent but must be valid if
        /// set. Overlays, features and floors are each validated.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(Id), Id);
            Argument.IsAllianceIdOrNull(nameof(AllianceId), AllianceId);
            Argument.IsValidOrNull(context, nameof(Polygon), Polygon);
            Argument.IsValid(context, nameof(Overlays), Overlays);
            Argument.IsValid(context, nameof(Features), Features);
            Argument.IsValid(context, nameof(Floors), Floors);
        }

        public XSafeZoneRegion AsFlattened([NotNull] IEnumerable<XSafeZoneRegionGroup> regionGroups)
        {
            // When no group has a matching id, group is null and the flattened region gets a null
            // GroupVersion.
            var group = regionGroups.FirstOrDefault(x => x.Id == GroupId);
            return new XSafeZoneRegion
            {
                SafeZoneId = SafeZoneId,
                AllianceId = AllianceId,
                Id = Id,
                Version = Version,
                GroupId = GroupId,

                GroupVersion = group?.Version,
                DataForm = this.InheritDataForm(group),
                Features = this.InheritFeatures(group),
                Floors = Floors.Select(x => x.AsFlattened(this, regionGroups.FirstOrDefault(g => g.Id == x.RegionGroupId))),
                Overlays = Overlays,
                Polygon = Polygon,
                Overrides = Overrides,
            };
        }

        public XSafeZoneRegion ToAlliance()
        {
            var allianceId = AllianceId;
            var safeZoneId = SafeZoneId;
            // Only a region in an ordinary safe zone that carries an alliance id can be converted;
            // anything else throws.
            if (!XSafeZone.IsSafeZoneId(safeZoneId) || !XSafeZone.IsAllianceId(allianceId))
                throw new InvalidOperationException("Region must not be in an alliance SafeZone.");
            // The original ids are read before cloning so that the clone can keep them as member
            // ids.
            var regionId = Id;
            var groupId = GroupId;
            var allianceRegionId = GetIdForAlliance(safeZoneId, regionId);
            // The group id is rewritten only when the region belongs to a group.
            var allianceRegionGroupId = groupId == null ? null : XSafeZoneRegionGroup.GetIdForAlliance(safeZoneId, groupId);
            // For safe zone S, alliance A, region r1 and group g, the clone has SafeZoneId A, Id
            // "S:r1" and a group id built from S and g. Its member attributes keep S, r1 and g,
            // and its alliance attribute is cleared.
            return this.DeepClone(x =>
            {
                x.SafeZoneId = allianceId;
                x.AllianceId = null;
                x.Id = allianceRegionId;
                x.GroupId = allianceRegionGroupId;
                x.MemberSafeZoneId = safeZoneId;
                x.MemberId = regionId;
                x.MemberGroupId = groupId;
            });
        }

        public XSafeZoneFeature Feature([NotNull] XStringId name)
        {
            return Features.FirstOrDefault(x => x.Name == name);
        }

        /// <summary>
        /// Looks up a feature whose name equals the namespace converted to a string id.
        /// </summary>
        public XSafeZoneFeature Feature([NotNull] XNamespace ns)
        {
            return Feature((XStringId) ns);
        }

        public IEnumerable<XSafeZoneOverride> OverridesFor(XTags tags)
        {
            // Keeps only the overrides whose AppliesTo accepts the given tags.
            return Overrides.Where(x => x.AppliesTo(tags));
        }

        public XSafeZoneRegion WithoutEmptyFeatures()
        {
            // Works on a deep clone, so this region keeps its empty features.
            var region = (XSafeZoneRegion) DeepClone();
            // ToArray materializes the filtered features before the setter replaces the elements
            // they were read from.
            region.Features = region.Features.Where(x => !XSafeZoneFeature.IsEmpty(x)).ToArray();
            region.Floors = region.Floors.Select(x => x.WithoutEmptyFeatures()).ToArray();
            return region;
        }

        public override XSafeZoneRegion DeepClone()
        {
            var clone = base.DeepClone();
            var polygon = clone.Polygon;
            // Copies the source polygon's cached geo polygon into the clone's polygon. This is
            // skipped when the clone has no polygon.
            polygon?.CopyCachedGeoPolygonFrom(Polygon);
            return clone;
        }
    }
}
