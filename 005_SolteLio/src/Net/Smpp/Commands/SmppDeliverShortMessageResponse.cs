/*
 * Parses and builds deliver_sm_resp, whose body is just one C-octet message id string. The
 * parameterless constructor gives an outgoing response whose MessageId is null.
 */
using System.Text;
using SolteLio.IO;

namespace SolteLio.Net.Smpp.Commands {
    public class SmppDeliverShortMessageResponse : ISmppCommand {
        public SmppDeliverShortMessageResponse() {
            
        }
        
        /// <summary>
        /// The attributes require a DeliverShortMessageResponse command with Success status before
        /// the body is read.
        /// </summary>
        public SmppDeliverShortMessageResponse([SmppCommand(SmppCommandId.DeliverShortMessageResponse), SmppSuccess] SmppPacket packet) {
            using(var reader = packet.Body.CreateReader()) {
                this.MessageId = reader.ReadCOctectString();
            }
        }
        
        public SmppCommandId Id => SmppCommandId.DeliverShortMessageResponse;
        public string MessageId { get; }

        /// <summary>
        /// The body is the message id as an ASCII C-octet string, tagged with the
        /// DeliverShortMessageResponse command id.
        /// </summary>
        public SmppPacket ToPacket() {
            using(var stream = new BytesMemoryStream())
            using(var writer = new BytesBinaryWriter(stream, Encoding.ASCII)) {
                writer.WriteCOctetString(this.MessageId);
                writer.Flush();

                return new SmppPacket(SmppCommandId.DeliverShortMessageResponse, new Bytes(stream));
            }
        }
    }
}
