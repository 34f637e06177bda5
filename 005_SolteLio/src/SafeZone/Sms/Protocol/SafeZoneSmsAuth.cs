/*
 * Protobuf message that pairs a key blob with a one-time password. ToArray serializes the current
 * instance into a new byte array.
 */
using ProtoBuf;

namespace SolteLio.SafeZone.Sms.Protocol {
    [ProtoContract]
    [Preserve(AllMembers = true)]
    public class SafeZoneSmsAuth {
        [ProtoMember(KeyTag)]
        public byte[]? Key { get; set; }
        [ProtoMember(SecretTag)]
        public string? Otp { get; set; }

        public byte[] ToArray() {
            using (var stream = new MemoryStream()) {
                Serializer.Serialize(stream, this);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// These are wire field numbers, so they must stay fixed.
        /// </summary>
        public const int KeyTag = 1;
        public const int SecretTag = 2;
    }
}
