/*
 * Parses and builds the response to a bind. The response carries the peer's system id, plus an
 * optional parameter that is present only when bytes remain after that id. As with the request,
 * the bind mode comes from the command id on read and selects the response id on write.
 */
using System.Text;
using SolteLio.IO;

namespace SolteLio.Net.Smpp.Commands {
    public class SmppBindResponse : ISmppCommand {
        public SmppBindResponse([SmppSuccess] SmppPacket packet) {
            using(var reader = packet.Body.CreateReader()) {
                this.BindMode = packet.CommandId.ToBindMode();
                this.SystemId = reader.ReadCOctectString();
                // The interface-version parameter is optional on the wire. If the body ends right
                // after the system id, this property stays null.
                if(reader.BaseStream.Remaining() > 0)
                    this.InterfaceVersion = new SmppOptionalParameter(reader);
            }
        }
        
        public SmppBindResponse(SmppBindMode bindMode, [NotNull]string systemId) {
            this.BindMode = bindMode;
            this.SystemId = systemId;
        }
        
        public SmppBindMode BindMode { get; }
        public SmppOptionalParameter InterfaceVersion { get; }
        public string SystemId { get; }

        /// <summary>
        /// The body built here holds only the system id, so InterfaceVersion is not part of the
        /// outgoing packet.
        /// </summary>
        public SmppPacket ToPacket() {
            using(var stream = new BytesMemoryStream())
            using(var writer = new BytesBinaryWriter(stream, Encoding.ASCII)) {
                writer.WriteCOctetString(this.SystemId);
                writer.Flush();

                return new SmppPacket(this.BindMode.ToResponseId(), new Bytes(stream));
            }
        }

        public SmppCommandId Id => this.BindMode.ToResponseId();
    }
}
