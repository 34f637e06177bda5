/*
 * enquire_link is a keep-alive with no body, so the object carries no state beyond its command id.
 */
namespace SolteLio.Net.Smpp.Commands {
    public class SmppEnquireLinkRequest : ISmppCommand {
        /// <summary>
        /// The packet is only checked for Success status by the attribute. There is nothing in the
        /// body to read.
        /// </summary>
        public SmppEnquireLinkRequest([SmppSuccess] SmppPacket packet) {
            
        }
        
        public SmppEnquireLinkRequest() {

        }

        public SmppPacket ToPacket() {
            return new SmppPacket(SmppCommandId.EnquireLinkRequest);
        }

        public SmppCommandId Id => SmppCommandId.EnquireLinkRequest;
    }
}
