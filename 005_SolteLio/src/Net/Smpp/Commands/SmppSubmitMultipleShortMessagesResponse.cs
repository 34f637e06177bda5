/*
 * Parses and builds the body of a submit-multi response. The body is a message id followed by a
 * list of failed destinations whose count takes one byte. SmppUnsuccessfulSme reads and writes
 * each entry in the same field order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
    public class SmppSubmitMultipleShortMessagesResponse : ISmppCommand
    {
        private readonly SmppUnsuccessfulSme[] _unsuccessSmes;

        /// <summary>
        /// Builds a response with no failed destinations, so ToPacket writes a count of zero after
        /// the id.
        /// </summary>
        public SmppSubmitMultipleShortMessagesResponse([NotEmpty] string messageId)
        {
            MessageId     = messageId;
            _unsuccessSmes = Array.Empty<SmppUnsuccessfulSme>();
        }

        public SmppSubmitMultipleShortMessagesResponse([SmppCommand(SmppCommandId.SubmitMultipleShortMessagesResponse)] [SmppSuccess] SmppPacket packet)
        {
            using BinaryReader reader = packet.Body.CreateReader();

            MessageId = reader.ReadCOctectString();

            // The count is one byte, so there are 0 to 255 entries. Each SmppUnsuccessfulSme
            // constructor consumes one entry from the shared reader.
            int unsuccessSmes = reader.ReadByte();
            var valueList     = new List<SmppUnsuccessfulSme>(unsuccessSmes);
            
            for (int i = 0; i < unsuccessSmes; i++)
                valueList.Add(new SmppUnsuccessfulSme(reader));

            _unsuccessSmes = valueList.ToArray();
        }

        public SmppCommandId Id => SmppCommandId.SubmitMultipleShortMessagesResponse;
        public string MessageId { get; }
        public IEnumerable<SmppUnsuccessfulSme> UnsuccessfulSmes => _unsuccessSmes;

        public SmppPacket ToPacket()
        {
            using var packetStream = new BytesMemoryStream();
            using var writer       = new BytesBinaryWriter(packetStream, Encoding.ASCII);

            writer.WriteCOctetString(MessageId);

            // The cast keeps only the low eight bits of the array length.
            writer.Write((byte) _unsuccessSmes.Length);
            foreach (SmppUnsuccessfulSme x in _unsuccessSmes)
                x.Write(writer);
            
            writer.Flush();

            return new SmppPacket(SmppCommandId.SubmitMultipleShortMessagesResponse, new Bytes(packetStream));
        }
    }
}
