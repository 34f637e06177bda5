/*
 * Models the SMPP unbind response, which has no body: neither constructor stores anything, and
 * ToPacket sends only the command id.
 */
namespace SolteLio.Net.Smpp.Commands
{
    public class SmppUnbindResponse : ISmppCommand
    {
        public SmppUnbindResponse([SmppSuccess] SmppPacket packet)
        {
        }

        public SmppUnbindResponse()
        {
        }

        public SmppPacket ToPacket() => new SmppPacket(SmppCommandId.UnbindResponse);

        public SmppCommandId Id => SmppCommandId.UnbindResponse;
    }
}
