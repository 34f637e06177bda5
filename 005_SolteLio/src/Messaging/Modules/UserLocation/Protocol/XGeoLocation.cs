/*
 * Wraps a geoloc XML element as a typed object. Each property except Language reads or writes one
 * child element in the geoloc namespace through GetElem/SetElem; Language uses Get/Set with the
 * xml:lang name. The private static names tie each property to its element, and ElementOrder lists
 * those same 26 names. ArgumentValidate holds the content rules: coordinates and timestamp must be
 * present, the coordinates must be in range, and accuracies may not be negative.
 * GeoLocationExtensions.ToLocation needs those same three values.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Geography;
using SolteLio.Xml.Linq;
using StringXName = System.Xml.Linq.XName;
using ElementOrderXName = System.Xml.Linq.XName;
using XmlXNames = SolteLio.Xml.Linq.XNames;

namespace SolteLio.Messaging.Modules.UserLocation.Protocol {
    /// <summary>
    /// User location per <a href="http://xmpp.org/extensions/xep-0080.html">XEP-0080 - User Location</a>.
    /// </summary>
    /// <example>
    /// <c>
    /// <geoloc xmlns='http://jabber.org/protocol/geoloc'>
    ///     <accuracy>20</accuracy>
    ///     <lat>38.54816</lat>
    ///     <lon>-121.73943</lon>
    ///     <timestamp>2006-06-20T14:24:28Z</timestamp>
    /// </geoloc>
    /// </c>
    /// </example>
    public class XGeoLocation : XFragment<XGeoLocation> {
        /// <summary>
        /// Qualified name of the root element, geoloc, in the namespace from XGeoLocationNames;
        /// every child element name below uses that same namespace.
        /// </summary>
        public static readonly XName XName = XGeoLocationNames.Namespace.GetName("geoloc");

        /// <summary>
        /// Explicit conversion from a raw XElement goes through the inherited Cast, so incoming XML
        /// can be read through the typed properties below.
        /// </summary>
        public static explicit operator XGeoLocation(XElement value) {
            return Cast(value);
        }

        /// <summary>
        /// Altitude maps to the alt child element. Like each double? property here, it is nullable,
        /// so ArgumentValidate and callers test for null rather than for a default number.
        /// </summary>
        public double? Altitude {
            get {
                return GetElem<double?>(AltitudeName);
            }
            set {
                SetElem(AltitudeName, value);
            }
        }

        public string Area {
            get {
                return GetElem<string>(AreaName);
            }
            set {
                SetElem(AreaName, value);
            }
        }

        public double? Bearing {
            get {
                return GetElem<double?>(BearingName);
            }
            set {
                SetElem(BearingName, value);
            }
        }

        public string Building {
            get {
                return GetElem<string>(BuildingName);
            }
            set {
                SetElem(BuildingName, value);
            }
        }

        public string Country {
            get {
                return GetElem<string>(CountryName);
            }
            set {
                SetElem(CountryName, value);
            }
        }

        public string CountryCode {
            get {
                return GetElem<string>(CountryCodeName);
            }
            set {
                SetElem(CountryCodeName, value);
            }
        }

        public string Datum {
            get {
                return GetElem<string>(DatumName);
            }
            set {
                SetElem(DatumName, value);
            }
        }

        public string Description {
            get {
                return GetElem<string>(DescriptionName);
            }
            set {
                SetElem(DescriptionName, value);
            }
        }

        public double? Error {
            get {
                return GetElem<double?>(ErrorName);
            }
            set {
                SetElem(ErrorName, value);
            }
        }

        public string Floor {
            get {
                return GetElem<string>(FloorName);
            }
            set {
                SetElem(FloorName, value);
            }
        }

        /// <summary>
        /// HorizontalAccuracy is stored under the element name accuracy, while its vertical
        /// counterpart uses vertical-accuracy. ArgumentValidate requires both to be zero or more
        /// when set.
        /// </summary>
        public double? HorizontalAccuracy {
            get {
                return GetElem<double?>(HorizontalAccuracyName);
            }
            set {
                SetElem(HorizontalAccuracyName, value);
            }
        }

        /// <summary>
        /// Language is the only property stored as an attribute. Get and Set act on xml:lang of the
        /// geoloc element itself rather than on a child, which is why its name is absent from
        /// ElementOrder.
        /// </summary>
        public string Language {
            get {
                return Get<string>(XmlXNames.XmlLang);
            }
            set {
                Set(XmlXNames.XmlLang, value);
            }
        }

        /// <summary>
        /// Latitude, Longitude and Timestamp are the three values that ArgumentValidate and
        /// ToLocation both require; every other property here may be null.
        /// </summary>
        public double? Latitude {
            get {
                return GetElem<double?>(LatitudeName);
            }
            set {
                SetElem(LatitudeName, value);
            }
        }

        public int? Level {
            get {
                return GetElem<int?>(LevelName);
            }
            set {
                SetElem(LevelName, value);
            }
        }

        public string Locality {
            get {
                return GetElem<string>(LocalityName);
            }
            set {
                SetElem(LocalityName, value);
            }
        }

        public double? Longitude {
            get {
                return GetElem<double?>(LongitudeName);
            }
            set {
                SetElem(LongitudeName, value);
            }
        }

        public string PostalCode {
            get {
                return GetElem<string>(PostalCodeName);
            }
            set {
                SetElem(PostalCodeName, value);
            }
        }

        public string Provider {
            get {
                return GetElem<string>(ProviderName);
            }
            set {
                SetElem(ProviderName, value);
            }
        }

        public string Region {
            get {
                return GetElem<string>(RegionName);
            }
            set {
                SetElem(RegionName, value);
            }
        }

        public string Room {
            get {
                return GetElem<string>(RoomName);
            }
            set {
                SetElem(RoomName, value);
            }
        }

        public double? Speed {
            get {
                return GetElem<double?>(SpeedName);
            }
            set {
                SetElem(SpeedName, value);
            }
        }

        public string Street {
            get {
                return GetElem<string>(StreetName);
            }
            set {
                SetElem(StreetName, value);
            }
        }

        public string Text {
            get {
                return GetElem<string>(TextName);
            }
            set {
                SetElem(TextName, value);
            }
        }

        public DateTimeOffset? Timestamp {
            get {
                return GetElem<DateTimeOffset?>(TimestampName);
            }
            set {
                SetElem(TimestampName, value);
            }
        }

        /// <summary>
        /// TimeZoneOffset is kept as a plain string under the tzo element, separate from Timestamp;
        /// nothing in this class parses or checks it.
        /// </summary>
        public string TimeZoneOffset {
            get {
                return GetElem<string>(TimeZoneOffsetName);
            }
            set {
                SetElem(TimeZoneOffsetName, value);
            }
        }

        /// <summary>
        /// The getter reads the element as an XUri and then casts it to System.Uri, while the
        /// setter passes the System.Uri straight to SetElem&lt;Uri&gt;. The two directions
        /// therefore go through different types.
        /// </summary>
        public Uri Uri {
            get {
                return (Uri)GetElem<XUri>(UriName);
            }
            set {
                SetElem<Uri>(UriName, value);
            }
        }

        public double? VerticalAccuracy {
            get {
                return GetElem<double?>(VerticalAccuracyName);
            }
            set {
                SetElem(VerticalAccuracyName, value);
            }
        }

        /// <summary>
        /// Each name pairs a property with its child element in the geoloc namespace. The
        /// properties and ElementOrder both reference these fields, so renaming an element needs a
        /// change here only.
        /// </summary>
        static readonly StringXName AltitudeName = XGeoLocationNames.Namespace.GetName("alt");
        static readonly StringXName AreaName = XGeoLocationNames.Namespace.GetName("area");
        static readonly StringXName BearingName = XGeoLocationNames.Namespace.GetName("bearing");
        static readonly StringXName BuildingName = XGeoLocationNames.Namespace.GetName("building");
        static readonly StringXName CountryCodeName = XGeoLocationNames.Namespace.GetName("countrycode");
        static readonly StringXName CountryName = XGeoLocationNames.Namespace.GetName("country");
        static readonly StringXName DatumName = XGeoLocationNames.Namespace.GetName("datum");
        static readonly StringXName DescriptionName = XGeoLocationNames.Namespace.GetName("description");
        static readonly StringXName ErrorName = XGeoLocationNames.Namespace.GetName("error");
        static readonly StringXName FloorName = XGeoLocationNames.Namespace.GetName("floor");
        static readonly StringXName HorizontalAccuracyName = XGeoLocationNames.Namespace.GetName("accuracy");
        static readonly StringXName LatitudeName = XGeoLocationNames.Namespace.GetName("lat");
        static readonly StringXName LevelName = XGeoLocationNames.Namespace.GetName("level");
        static readonly StringXName LocalityName = XGeoLocationNames.Namespace.GetName("locality");
        static readonly StringXName LongitudeName = XGeoLocationNames.Namespace.GetName("lon");
        static readonly StringXName PostalCodeName = XGeoLocationNames.Namespace.GetName("postalcode");
        static readonly StringXName ProviderName = XGeoLocationNames.Namespace.GetName("provider");
        static readonly StringXName RegionName = XGeoLocationNames.Namespace.GetName("region");
        static readonly StringXName RoomName = XGeoLocationNames.Namespace.GetName("room");
        static readonly StringXName SpeedName = XGeoLocationNames.Namespace.GetName("speed");
        static readonly StringXName StreetName = XGeoLocationNames.Namespace.GetName("street");
        static readonly StringXName TextName = XGeoLocationNames.Namespace.GetName("text");
        static readonly StringXName TimestampName = XGeoLocationNames.Namespace.GetName("timestamp");
        static readonly StringXName TimeZoneOffsetName = XGeoLocationNames.Namespace.GetName("tzo");
        static readonly StringXName UriName = XGeoLocationNames.Namespace.GetName("uri");
        static readonly StringXName VerticalAccuracyName = XGeoLocationNames.Namespace.GetName("vertical-accuracy");

        /// <summary>
        /// ElementOrder holds the same 26 names in the same order as the properties. It lists
        /// country before countrycode, although the fields above declare them the other way round.
        /// Nothing in this class reads it, and UsedImplicitly marks it as used.
        /// </summary>
        [UsedImplicitly]
        static readonly ElementOrderXName[] ElementOrder = {
            AltitudeName,
            AreaName,
            BearingName,
            BuildingName,
            CountryName,
            CountryCodeName,
            DatumName,
            DescriptionName,
            ErrorName,
            FloorName,
            HorizontalAccuracyName,
            LatitudeName,
            LevelName,
            LocalityName,
            LongitudeName,
            PostalCodeName,
            ProviderName,
            RegionName,
            RoomName,
            SpeedName,
            StreetName,
            TextName,
            TimestampName,
            TimeZoneOffsetName,
            UriName,
            VerticalAccuracyName
        };

        /// <summary>
        /// Validates only the fields the rest of the module needs. Every other element, including
        /// all the address strings, is left unchecked.
        /// </summary>
        public override void ArgumentValidate(string context) {
            // The null checks must run before the range checks, because Latitude.Value on a null
            // double? would throw InvalidOperationException instead of a named argument error.
            Argument.IsNotNull(nameof(Latitude), Latitude);
            Argument.IsNotNull(nameof(Longitude), Longitude);
            // For the class example, lat 38.54816 and lon -121.73943 pass both range checks, the
            // timestamp is present, and accuracy 20 passes the check below.
            Argument.IsValidLatitude(nameof(Latitude), Latitude.Value);
            Argument.IsValidLongitude(nameof(Longitude), Longitude.Value);
            Argument.IsNotNull(nameof(Timestamp), Timestamp);

            // Accuracies are optional, so each is checked only when present. A value of 0 passes
            // and a value of -1 fails.
            if (HorizontalAccuracy != null) {
                Argument.IsGreaterThanOrEqualTo(nameof(HorizontalAccuracy), HorizontalAccuracy.Value, 0);
            }

            if (VerticalAccuracy != null) {
                Argument.IsGreaterThanOrEqualTo(nameof(VerticalAccuracy), VerticalAccuracy.Value, 0);
            }
        }
    }
}
