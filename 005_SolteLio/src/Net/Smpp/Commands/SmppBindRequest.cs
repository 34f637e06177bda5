/*
 * Turns an SMPP bind request body into typed fields and back again. The packet constructor reads
 * the fields in a fixed order, and ToPacket writes them in that same order. The other constructor
 * builds an outgoing bind from credentials and a classified source address. The bind mode is not
 * part of the body. It is derived from the command id on read, and it picks the command id on
 * write, so the mode and Id always agree.
 */
using System.Text;
using SolteLio.IO;

namespace SolteLio.Net.Smpp.Commands {
    public class SmppBindRequest : ISmppCommand {
        public SmppBindRequest([SmppSuccess] SmppPacket packet) {
            // Each read consumes the next bytes of the body, so the order here must match the
            // write order in ToPacket. Swapping two reads would shift every later field.
            using(var reader = packet.Body.CreateReader()) {
                this.SystemId = reader.ReadCOctectString();
                this.Password = reader.ReadCOctectString();
                this.SystemType = reader.ReadCOctectString();
                // A single raw byte. Unlike the other fields, it is stored without being cast to
                // an enum.
                this.InterfaceVersion = reader.ReadByte();
                this.TypeOfNumber = (SmppTypeOfNumber)reader.ReadByte();
                this.NumberingPlanIndicator = (SmppNumericPlanIndicator)reader.ReadByte();
                this.AddressRange = reader.ReadCOctectString();
            }
            // The mode comes from the packet header, not the body. A transmitter, receiver or
            // transceiver bind shares this one body layout.
            this.BindMode = packet.CommandId.ToBindMode();
        }
        
        public SmppBindRequest(SmppBindMode bindMode, [NotEmpty]string systemId, [NotNull]string password, [NotNull]SmppSourceAddressInfo sourceAddressInfo) {
            // SystemType is never assigned here, so it stays null for binds built by this
            // constructor.
            this.BindMode = bindMode;
            this.SystemId = systemId;
            this.Password = password;
            this.InterfaceVersion = 0x34;
            // The address range takes the normalized form from SmppSourceAddressInfo, not the raw
            // input. For a parsed phone number, that means the leading '+' is already stripped.
            this.AddressRange = sourceAddressInfo.Normalized;
            this.TypeOfNumber = sourceAddressInfo.TypeOfNumber;
            this.NumberingPlanIndicator = sourceAddressInfo.NumberingPlanIndicator;
        }
        
        public string AddressRange { get; }
        public SmppBindMode BindMode { get; }
        private byte InterfaceVersion { get; }
        public SmppNumericPlanIndicator NumberingPlanIndicator { get; }
        public string Password { get; }
        public string SystemId { get; }
        public string SystemType { get; }
        public SmppTypeOfNumber TypeOfNumber { get; }

        /// <summary>
        /// The body is written with ASCII encoding for the C-octet strings. It is then wrapped with
        /// the request command id of the current bind mode.
        /// </summary>
        public SmppPacket ToPacket() {
            using(var stream = new BytesMemoryStream())
            using(var writer = new BytesBinaryWriter(stream, Encoding.ASCII)) {
                writer.WriteCOctetString(this.SystemId);
                writer.WriteCOctetString(this.Password);
                writer.WriteCOctetString(this.SystemType);
                writer.Write(this.InterfaceVersion);
                writer.Write((byte)this.TypeOfNumber);
                writer.Write((byte)this.NumberingPlanIndicator);
                writer.WriteCOctetString(this.AddressRange);
                writer.Flush();

                return new SmppPacket(this.BindMode.ToRequestId(), new Bytes(stream));
            }
        }

        public SmppCommandId Id => this.BindMode.ToRequestId();
    }
}
