/*
 * Wraps a safe-zone XML element: attributes hold the ids, flags and priority, and child elements
 * hold the config, regions, features, region groups, schedules and alliance ids. Typed properties
 * read and write that element through the base fragment's Get/Set. Collection getters return an
 * empty sequence when the wrapper element is missing. Their setters store no wrapper at all for a
 * null or empty sequence. Schedule and override calculations are handed to SafeZoneSchedule and
 * SafeZoneOverride, and DeepClone carries cached region polygons over to the copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using Newtonsoft.Json;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Core.Domain;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.SafeZone.Core.Protocol
{
    [PublicAPI]
    public partial class XSafeZone : XFragment<XSafeZone>
    {
        public const string JName = "sz_safezone";

        /// <summary>
        /// Its text ends in ".alliance", the suffix that IsAllianceId tests on an id's domain part.
        /// </summary>
        public static readonly XServerId GlobalAllianceId = (XServerId) "global.alliance";

        private static readonly XName AllianceIdsName = XSafeZoneNames.Namespace.GetName("alliance");
        /// <summary>
        /// Lists the child element names in sequence: config, regions, features, region groups,
        /// schedules, then alliance ids.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {XSafeZoneConfig.XName, XSafeZoneRegions.XName, XSafeZoneFeatures.XName, XSafeZoneRegionGroups.XName, XSafeZoneSchedules.XName, AllianceIdsName};
        private static readonly XName FlattenedName = "flattened";
        private static readonly XName ForAdminName = "admin";
        private static readonly XName IncludeAllianceExportsName = "alliance-exports";
        private static readonly XName HostIdName = "host";
        private static readonly XName IdName = "id";
        private static readonly XName TenantIdName = "tenant";
        private static readonly XName PriorityName = "priority";

        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("safezone");

        public static explicit operator XSafeZone([CanBeNull] XElement value) => Cast(value);

        /// <summary>
        /// Any non-null id is exactly one of alliance or safe zone, and a null id is neither.
        /// </summary>
        public static bool IsAllianceId(XServerId id) => id != null && id.DomainPart.EndsWithOrdinal(".alliance");
        public static bool IsSafeZoneId(XServerId id) => id != null && !IsAllianceId(id);

        #region Attributes
        public XServerId Id
        {
            get => Get<XServerId>(IdName); 
            set => Set(IdName, value);
        }

        public bool IsAlliance => IsAllianceId(Id);

        public XServerId HostId
        {
            get => Get<XServerId>(HostIdName); 
            set => Set(HostIdName, value);
        }

        public XServerId TenantId
        {
            // With no tenant attribute, a zone counts as its own tenant.
            get => Get<XServerId>(TenantIdName) ?? Id;
            set => Set(TenantIdName, value);
        }

        public bool? Flattened
        {
            get => Get<bool?>(FlattenedName);
            set => Set(FlattenedName, value);
        }

        public bool? ForAdmin
        {
            get => Get<bool?>(ForAdminName);
            set => Set(ForAdminName, value);
        }

        public bool IncludeAllianceExports
        {
            get => Get<bool?>(IncludeAllianceExportsName) ?? false;
            // Passing null instead of false means false is never written, and the getter maps a
            // missing value back to false.
            set => Set(IncludeAllianceExportsName, value ? true : default(bool?));
        }

        public int? Priority
        {
            get => Get<int?>(PriorityName);
            set => Set(PriorityName, value);
        }
        #endregion

        #region Elements
        public IEnumerable<XServerId> AllianceIds
        {
            get => GetAll<XServerId>(AllianceIdsName);
            set => Set(AllianceIdsName, value);
        }

        public XSafeZoneConfig Config
        {
            get => Get<XSafeZoneConfig>();
            set => Set(value);
        }

        [JsonProperty("x.fields")]
        public XSafeZoneConfigFormFields ConfigFields
        {
            // A sealed instance is never modified and returns empty fields when there is no
            // config. On an unsealed instance, even a read attaches a new empty config if none
            // exists.
            get => IsSealed ? Config?.Fields ?? XSafeZoneConfigFormFields.Empty : (Config ??= new XSafeZoneConfig()).Fields;
            set => (Config ??= new XSafeZoneConfig()).Fields = value;
        }

        /// <summary>
        /// Reads ConfigFields, so on an unsealed zone this can attach an empty config before
        /// falling back to Id.
        /// </summary>
        public string DisplayNameOrId => ConfigFields.DisplayName ?? Id;
        /// <summary>
        /// Unlike ConfigFields, this has no fallback, so a config element must already be present.
        /// </summary>
        public string TimeZone => Config.Fields.TimeZone;

        public IEnumerable<XSafeZoneFeature> Features
        {
            get => Get<XSafeZoneFeatures>()?.Features ?? Enumerable.Empty<XSafeZoneFeature>();
            // IsEmpty enumerates the sequence once before the wrapper stores it, so a lazily built
            // sequence is evaluated twice.
            set => Set(value is not null && !value.IsEmpty() ? new XSafeZoneFeatures {Features = value} : null);
        }

        public IEnumerable<XSafeZoneRegionGroup> RegionGroups
        {
            get => Get<XSafeZoneRegionGroups>()?.RegionGroups ?? Enumerable.Empty<XSafeZoneRegionGroup>();
            set => Set(value is not null && !value.IsEmpty() ? new XSafeZoneRegionGroups {RegionGroups = value} : null);
        }

        public IEnumerable<XSafeZoneRegion> Regions
        {
            get => Get<XSafeZoneRegions>()?.Regions ?? Enumerable.Empty<XSafeZoneRegion>();
            set => Set(value is not null && !value.IsEmpty() ? new XSafeZoneRegions {Regions = value} : null);
        }

        public IEnumerable<XSafeZoneSchedule> Schedules
        {
            get => Get<XSafeZoneSchedules>()?.Schedules ?? Enumerable.Empty<XSafeZoneSchedule>();
            set => Set(value is not null && !value.IsEmpty() ? new XSafeZoneSchedules {Schedules = value} : null);
        }
        #endregion

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(Id), Id);
        }

        /// <summary>
        /// Returns the same instance, not a copy, when already flattened. The new zone takes only
        /// the listed members, each region flattened against this zone's region groups. Flattened,
        /// ForAdmin, Priority, schedules, alliance ids and IncludeAllianceExports are not set on
        /// it.
        /// </summary>
        public XSafeZone AsFlattened()
        {
            if (Flattened ?? false)
            {
                return this;
            }
            return new XSafeZone
            {
                HostId = HostId,
                Id = Id,
                TenantId = TenantId,
                Config = Config,
                Features = Features,
                Regions = Regions.Select(x=>x.AsFlattened(RegionGroups)),
                RegionGroups = RegionGroups
            };
        }

        [Pure, CanBeNull]
        public XSafeZoneFeature Feature([NotNull] XStringId name)
        {
            // Matches by name and returns the first match, so of two features with the same name
            // only the first is found. Returns null when nothing matches.
            var result = Features.FirstOrDefault(x => x.Name == name);
            return result;
        }

        [Pure, CanBeNull]
        public XSafeZoneFeature Feature([NotNull] XNamespace ns)
        {
            // A feature can be named by an XML namespace, which is converted to a string id.
            var result = Feature((XStringId) ns);
            return result;
        }

        public DateTimeOffset? NextScheduleStartOrEnd(DateTimeOffset time)
        {
            // Returns only the second element of the tuple from SafeZoneSchedule.
            return SafeZoneSchedule.NextScheduleStartOrEnd(this, time).Item2;
        }

        [Pure, CanBeNull]
        public XSafeZoneRegion Region([NotNull] XStringId id)
        {
            var result = Regions.FirstOrDefault(x => x.Id == id);
            return result;
        }

        public XSafeZone WithOverridesApplied(DateTimeOffset time)
        {
            // Applies time-based overrides with no tags.
            return SafeZoneOverride.WithOverridesApplied(this, null, time);
        }

        public XSafeZone WithOverridesApplied([CanBeNull] XTags tags, DateTimeOffset time)
        {
            return SafeZoneOverride.WithOverridesApplied(this, tags, time);
        }

        public XSafeZone WithOverridesApplied([CanBeNull] XTags tags)
        {
            // Uses the overload without a time argument.
            return SafeZoneOverride.WithOverridesApplied(this, tags);
        }

        /// <summary>
        /// After the base clone, walks the source and clone regions in step, pairing them by
        /// position. It stops at the end of the shorter list and copies each source polygon's
        /// cached geo polygon into the clone, skipping clone regions that have no polygon.
        /// </summary>
        public override XSafeZone DeepClone()
        {
            var result = base.DeepClone();
            using var src = Regions.GetEnumerator();
            using var dst = result.Regions.GetEnumerator();
            while (src.MoveNext() && dst.MoveNext())
            {
                var polygon = dst.Current.Polygon;
                if (polygon != null)
                {
                    polygon.CopyCachedGeoPolygonFrom(src.Current.Polygon);
                }
            }
            return result;
        }
    }
}
