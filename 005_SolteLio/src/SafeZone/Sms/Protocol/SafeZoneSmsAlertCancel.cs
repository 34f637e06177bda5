/*
 * Protobuf message that names the alert to cancel by its identifier. Id converts to and from the
 * serialized IdArray bytes, and null maps to null.
 */
using ProtoBuf;

namespace SolteLio.SafeZone.Sms.Protocol {
    [ProtoContract]
    [Preserve(AllMembers = true)]
    public class SafeZoneSmsAlertCancel {
        [ProtoIgnore]
        public Guid? Id {
            get => IdArray == null ? null : new Guid(IdArray);
            set {
                if (value == null) IdArray = null;
                else IdArray = value.Value.ToByteArray();
            }
        }
        [ProtoMember(IdTag)]
        public byte[]? IdArray { get; set; }

        public const int IdTag = 1;
    }
}
