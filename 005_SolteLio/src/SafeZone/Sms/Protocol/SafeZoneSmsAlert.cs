/*
 * Describes one alert as a protobuf contract, carrying position, accuracy, type, a test flag, an
 * identifier and a time. Id and Timestamp are marked ignored and are not serialized themselves.
 * They read and write the wire fields IdArray and UnixTimestamp, so each pair always agrees.
 */
using ProtoBuf;

namespace SolteLio.SafeZone.Sms.Protocol {
    [ProtoContract]
    [Preserve(AllMembers = true)]
    public class SafeZoneSmsAlert {
        [ProtoIgnore]
        public Guid? Id {
            // Null maps to null in both directions. Any other Guid round-trips through its 16-byte
            // array form.
            get => IdArray == null ? null : new Guid(IdArray);
            set {
                if (value == null) IdArray = null;
                else IdArray = value.Value.ToByteArray();
            }
        }
        [ProtoIgnore]
        public DateTimeOffset? Timestamp {
            get => UnixTimestamp == null ? null : ((long) UnixTimestamp.Value).ToDateTimeOffset();
            // The wire field is a 32-bit int, so the value from ToTimestamp is cast to int before
            // it is stored. The getter widens it back to long before converting.
            set => UnixTimestamp = value == null ? null : (int?) value.Value.ToTimestamp();
        }
        [ProtoMember(AltitudeTag)]
        public short? Altitude { get; set; }
        [ProtoMember(HorizontalAccuracyTag)]
        public short? HorizontalAccuracy { get; set; }
        [ProtoMember(IdTag)]
        public byte[]? IdArray { get; set; }
        [ProtoMember(IsTestTag)]
        public bool? IsTest { get; set; }
        [ProtoMember(LatitudeTag)]
        public float? Latitude { get; set; }
        [ProtoMember(LongitudeTag)]
        public float? Longitude { get; set; }
        [ProtoMember(TypeTag)]
        public string? Type { get; set; }
        [ProtoMember(TimestampTag)]
        public int? UnixTimestamp { get; set; }
        [ProtoMember(VerticalAccuracyTag)]
        public short? VerticalAccuracy { get; set; }

        /// <summary>
        /// These are protobuf field numbers. Renumbering any of them breaks the reading of data
        /// that was encoded earlier.
        /// </summary>
        public const int AltitudeTag = 6;
        public const int HorizontalAccuracyTag = 7;
        public const int IdTag = 1;
        public const int IsTestTag = 9;
        public const int LatitudeTag = 4;
        public const int LongitudeTag = 5;
        public const int TimestampTag = 2;
        public const int TypeTag = 3;
        public const int VerticalAccuracyTag = 8;
    }
}
