/*
 * Wraps an XML stream element that asks to start or stop streaming map data for a safe zone. It
 * exposes typed properties for the ids, stream type, stop flag, zoom level, a bounding box given
 * by two corners, and repeated subtype and user-group entries. Each property reads and writes
 * through the base fragment's Get, GetAll and Set calls, keyed by the static names.
 * ArgumentValidate checks a built command and relaxes its rules for the "Viewport" context and for
 * stop commands.
 */
using SolteLio.Geography;
using SolteLio.Messaging;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Maps.Protocol
{
    /// <summary>
    /// Represents a command to start or stop streaming map data.
    /// </summary>
    public class XSafeZoneMapStream : XFragment<XSafeZoneMapStream>
    {
        /// <summary>
        /// The name of the element.
        /// </summary>
        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("stream");

        /// <summary>
        /// These names have no namespace, while the subtype and user-group names below use the map
        /// namespace.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName IdName = "id";
        private static readonly XName StopName = "stop";
        private static readonly XName ZoomLevelName = "zoom";
        private static readonly XName TypeName = "type";
        private static readonly XName TopLeftLatitudeName = "top-left-lat";
        private static readonly XName TopLeftLongitudeName = "top-left-lon";
        private static readonly XName BottomRightLatitudeName = "bottom-right-lat";
        private static readonly XName BottomRightLongitudeName = "bottom-right-lon";
        private static readonly XName SubtypesName = XSafeZoneMapNames.Namespace.GetName("subtype");
        private static readonly XName UserGroupIdsName = XSafeZoneMapNames.Namespace.GetName("user-group");

        public static explicit operator XSafeZoneMapStream(XElement value) => Cast(value);

        public XServerId SafeZoneId { get => Get<XServerId>(SafeZoneIdName); set => Set(SafeZoneIdName, value); }

        public XStringId Id { get => Get<XStringId>(IdName); set => Set(IdName, value); }

        public string Type { get => Get<string>(TypeName); set => Set(TypeName, value); }

        /// <summary>
        /// False is written as null rather than false, and a missing value reads back as false, so
        /// an absent flag and false look the same.
        /// </summary>
        public bool Stop { get => Get<bool?>(StopName).GetValueOrDefault(); set => Set(StopName, value ? true : default(bool?)); }

        public int? ZoomLevel { get => Get<int?>(ZoomLevelName); set => Set(ZoomLevelName, value); }

        public double? TopLeftLatitude { get => Get<double?>(TopLeftLatitudeName); set => Set(TopLeftLatitudeName, value); }

        public double? TopLeftLongitude { get => Get<double?>(TopLeftLongitudeName); set => Set(TopLeftLongitudeName, value); }

        public double? BottomRightLatitude { get => Get<double?>(BottomRightLatitudeName); set => Set(BottomRightLatitudeName, value); }

        public double? BottomRightLongitude { get => Get<double?>(BottomRightLongitudeName); set => Set(BottomRightLongitudeName, value); }

        public IEnumerable<string> Subtypes { get => GetAll<string>(SubtypesName); set => Set(SubtypesName, value); }

        public IEnumerable<XStringId> UserGroupIds { get => GetAll<XStringId>(UserGroupIdsName); set => Set(UserGroupIdsName, value); }

        public override void ArgumentValidate(string context)
        {
            // Any context other than "Viewport" must carry both ids; a viewport request may omit
            // them.
            if (context != "Viewport")
            {
                Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
                Argument.IsNotNull(nameof(Id), Id);
            }

            // A stop command is checked only for its ids; type, zoom and coordinates are ignored.
            if (!Stop)
            {
                if (context != "Viewport")
                {
                    // Type must be one of the strings in XSafeZoneMapStreamTypes.All.
                    Argument.IsOneOf(nameof(Type), Type, XSafeZoneMapStreamTypes.All);
                }

                Argument.IsGreaterThanOrEqualTo(nameof(ZoomLevel), ZoomLevel, 0);

                // Each corner value is range-checked on its own; nothing here compares the two
                // corners with each other.
                Argument.IsValidLatitude(nameof(TopLeftLatitude), TopLeftLatitude);
                Argument.IsValidLongitude(nameof(TopLeftLongitude), TopLeftLongitude);
                Argument.IsValidLatitude(nameof(BottomRightLatitude), BottomRightLatitude);
                Argument.IsValidLongitude(nameof(BottomRightLongitude), BottomRightLongitude);
            }
        }
    }
}
