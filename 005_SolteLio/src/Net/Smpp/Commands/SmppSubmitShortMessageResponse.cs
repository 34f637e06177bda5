/*
 * Parses and builds the body of a submit response. The body is only a message id as a C-octet
 * string, and ToPacket writes exactly what the packet constructor reads.
 */
using System.IO;
using System.Text;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
    public class SmppSubmitShortMessageResponse : ISmppCommand
    {
        /// <summary>
        /// NotEmpty rejects an empty id when building a response to send. The parsing constructor
        /// applies no such check to the id it reads.
        /// </summary>
        public SmppSubmitShortMessageResponse( [NotEmpty] string messageId) => MessageId = messageId;

        public SmppSubmitShortMessageResponse([SmppCommand(SmppCommandId.SubmitShortMessageResponse)] [SmppSuccess] SmppPacket packet)
        {
            using BinaryReader reader = packet.Body.CreateReader();

            MessageId = reader.ReadCOctectString();
        }

        public string MessageId { get; }

        public SmppPacket ToPacket()
        {
            using var packetStream = new BytesMemoryStream();
            using var writer       = new BytesBinaryWriter(packetStream, Encoding.ASCII);

            writer.WriteCOctetString(MessageId);

            writer.Flush();

            return new SmppPacket(SmppCommandId.SubmitShortMessageResponse, new Bytes(packetStream));
        }

        public SmppCommandId Id => SmppCommandId.SubmitShortMessageResponse;
    }
}
