/*
 * Models the SMPP unbind request, which has no body: neither constructor stores anything, and
 * ToPacket sends only the command id.
 */
namespace SolteLio.Net.Smpp.Commands
{
    public class SmppUnbindRequest : ISmppCommand
    {
        public SmppUnbindRequest([SmppSuccess] SmppPacket packet)
        {
        }

        public SmppUnbindRequest()
        {
        }

        public SmppPacket ToPacket() => new SmppPacket(SmppCommandId.UnbindRequest);

        public SmppCommandId Id => SmppCommandId.UnbindRequest;
    }
}
