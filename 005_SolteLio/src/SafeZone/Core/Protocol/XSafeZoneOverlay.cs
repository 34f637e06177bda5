using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Xml.Linq;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Core.Protocol
{
    /// <summary>
    /// Information about a SafeZone overlay
    /// </summary>
    [HasInheritedAttribute(typeof(XFragmentValidateAttribute))]
    public class XSafeZoneOverlay : XFragment<XSafeZoneOverlay>
    {
        public static explicit operator XSafeZoneOverlay(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Overlay Clearance. 0 for ground, 1+ for feet above the ground, -1- for meters above the ground
        /// </summary>
        public string Clearance
        {
            get => Get<string>(ClearanceName);
            set => Set(ClearanceName, value);
        }

        /// <summary>
        /// Geo coordinates defining the area of the overlay
        /// </summary>
        public IEnumerable<XGeoCoordinates> Coordinates
        {
            get => GetAll<XGeoCoordinates>();
            set => Set(value);
        }

        /// <summary>
        /// Overlay Level
        /// </summary>
        public int? Level
        {
            get => Get<int?>(LevelName);
            set => Set(LevelName, value);
        }

        /// <summary>
        /// Overlay MIME type
        /// </summary>
        public string MediaType
        {
            get => Get<string>(MediaTypeName);
            set => Set(MediaTypeName, value);
        }

        /// <summary>
        /// Overlay Rotation in Radians
        /// </summary>
        public double? Rotation
        {
            get => Get<double?>(RotationName);
            set => Set(RotationName, value);
        }

        /// <summary>
        /// Overlay URI
        /// </summary>
        public Uri Uri
        {
            // The attribute is read as an XUri and converted, so a missing attribute goes through
            // the XUri conversion rather than Uri parsing.
            get => (Uri)Get<XUri>(UriName);
            set => Set(UriName, value);
        }

        /// <summary>
        /// Runs through the inherited validation attribute; a relative URI or empty MIME type
        /// rejects the whole overlay.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotEmpty(nameof(MediaType), MediaType);
            // Every coordinate must itself pass validation, not just be present.
            Argument.IsValid<XGeoCoordinates>(context, nameof(Coordinates), Coordinates);
            // The overlay image is fetched by clients, so only absolute URIs are accepted.
            Argument.IsAbsolute(nameof(Uri), Uri);
        }

        private static readonly XName ClearanceName = "clearance";
        private static readonly XName LevelName = "level";
        private static readonly XName MediaTypeName = "mime";
        private static readonly XName RotationName = "rotation";
        private static readonly XName UriName = "uri";
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("overlay");
    }
}
