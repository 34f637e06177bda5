/*
 * Models a sign-up info list as an XML fragment. A domain, a latitude/longitude point and an
 * integer distance are stored under fixed names. The child info entries are exposed both as the
 * Infos property and through enumeration, and together with Add this lets the class be filled by a
 * collection initializer.
 */
namespace SolteLio.SafeZone.Users.Protocol.SignUp
{
    using System.Xml.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using SolteLio.Messaging;
    using SolteLio.Net;

    public class XSafeZoneUserSignUpInfos : XFragment<XSafeZoneUserSignUpInfos>, IEnumerable<XSafeZoneUserSignUpInfo>
    {
        static readonly XName DomainNameName = "domain";
        static readonly XName LatitudeName = "lat";
        static readonly XName LongitudeName = "lon";
        static readonly XName DistanceName = "dist";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("signup-infos");

        public static explicit operator XSafeZoneUserSignUpInfos(XElement value)
        {
            return XFragment<XSafeZoneUserSignUpInfos>.Cast(value);
        }

        public DomainName? DomainName
        {
            get => Get<DomainName>(DomainNameName);
            set => Set(DomainNameName, value);
        }

        public double? Latitude
        {
            get => Get<double?>(LatitudeName);
            set => Set(LatitudeName, value);
        }

        public double? Longitude
        {
            get => Get<double?>(LongitudeName);
            set => Set(LongitudeName, value);
        }

        public int? Distance
        {
            get => Get<int?>(DistanceName);
            set => Set(DistanceName, value);
        }

        public IEnumerable<XSafeZoneUserSignUpInfo> Infos
        {
            get => GetAll<XSafeZoneUserSignUpInfo>();
            set => Set<XSafeZoneUserSignUpInfo>(value);
        }

        /// <summary>
        /// Null entries are skipped. A new entry is inserted directly after the last existing one,
        /// so the order of addition is kept; only when no entry exists yet does it fall back to the
        /// Infos setter to create the first one.
        /// </summary>
        public void Add(XSafeZoneUserSignUpInfo value)
        {
            if (value == null)
                return;

            var last = Infos.LastOrDefault();
            if (last != null)
                last.Element.AddAfterSelf((XElement)value);
            else
                Infos = new[] { value };
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Enumerates the current Infos, so entries added after an earlier enumeration are seen by
        /// the next one.
        /// </summary>
        public IEnumerator<XSafeZoneUserSignUpInfo> GetEnumerator()
        {
            return Infos.GetEnumerator();
        }
    }
}
