/*
 * Represents one SMPP PDU as an immutable header plus a raw body. The reader constructor parses a
 * 16-byte big-endian header of length, command id, status and sequence number, then reads the
 * body; Write emits the same layout. Packets built locally start with sequence number 0.
 * WithSequenceNumber and the ToResponse methods return new packets instead of changing this one,
 * and the responses copy the request's sequence number.
 */
using System.IO;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    using IO;

    public class SmppPacket : IBinary
    {
        /// <summary>
        /// Four 4-byte fields: command length, command id, command status and sequence number.
        /// </summary>
        public const int HeaderLength = 16;

        public static SmppPacket Read([NotNull] BinaryReader reader)
        {
            return new SmppPacket(reader);
        }

        public SmppPacket(SmppCommandId commandId, [NotNull] Bytes body)
        {
            CommandId = commandId;
            CommandStatus = SmppCommandStatus.Success;
            Body = body;
        }

        public SmppPacket(SmppCommandId commandId)
        {
            CommandId = commandId;
            CommandStatus = SmppCommandStatus.Success;
            Body = Bytes.Empty;
        }

        public SmppPacket(SmppCommandId commandId, SmppCommandStatus commandStatus)
        {
            CommandId = commandId;
            CommandStatus = commandStatus;
            Body = Bytes.Empty;
        }

        /// <summary>
        /// The only constructor besides the reader one that sets SequenceNumber; it is used when
        /// copying a number from another packet.
        /// </summary>
        private SmppPacket(int sequenceNumber, SmppCommandId commandId, SmppCommandStatus commandStatus, Bytes body)
        {
            SequenceNumber = sequenceNumber;
            CommandId = commandId;
            CommandStatus = commandStatus;
            Body = body;
        }

        public SmppPacket([NotNull] BinaryReader reader)
        {
            var commandLength = reader.ReadBigInt32();
            // The length counts the header, so any value under 16 would give a negative body
            // length; a length of 26 leaves 10 body bytes.
            if (commandLength < HeaderLength)
                throw new InvalidDataException("Command length is smaller than the header length.");
            CommandId = (SmppCommandId)reader.ReadBigUInt32();
            CommandStatus = (SmppCommandStatus)reader.ReadBigInt32();
            SequenceNumber = reader.ReadBigInt32();
            Body = Bytes.Read(reader, commandLength - HeaderLength);
        }

        public Bytes Body { get; }

        public SmppCommandId CommandId { get; }

        public SmppCommandStatus CommandStatus { get; }

        /// <summary>
        /// Zero marks a locally built packet that has not been numbered yet; negative values read
        /// from the wire also count as having no number.
        /// </summary>
        public bool HasSequenceNumber
        {
            get { return SequenceNumber > 0; }
        }

        public bool IsRequest
        {
            get { return CommandId.IsRequest(); }
        }

        public bool IsResponse
        {
            get { return CommandId.IsResponse(); }
        }

        public int SequenceNumber { get; }

        private void ThrowIfNotRequest()
        {
            if (!IsRequest)
                throw new System.InvalidOperationException("Packet must be a request type.");
        }

        public SmppPacket ToGenericResponse(SmppCommandStatus status)
        {
            ThrowIfNotRequest();

            // Keeps the request's sequence number but replaces the command id with
            // GenericAcknowledge and sends an empty body.
            return new SmppPacket(SequenceNumber, SmppCommandId.GenericAcknowledge, status, Bytes.Empty);
        }

        public SmppPacket ToResponse(SmppCommandStatus status)
        {
            ThrowIfNotRequest();

            return new SmppPacket(SequenceNumber, CommandId.ToResponse(), status, Bytes.Empty);
        }

        public SmppPacket ToResponse([NotNull] Bytes body)
        {
            ThrowIfNotRequest();

            return new SmppPacket(SequenceNumber, CommandId.ToResponse(), SmppCommandStatus.Success, body);
        }

        /// <summary>
        /// The command's packet must be a response whose id matches this request, and that is
        /// checked before this packet is checked to be a request. The sequence number is copied
        /// only when this request has one; otherwise the command's packet goes out unchanged.
        /// </summary>
        public SmppPacket ToResponse([NotNull] Commands.ISmppCommand command)
        {
            var response = command.ToPacket();
            if (response.IsResponse == false || !response.CommandId.IsResponseFor(CommandId))
                throw new System.ArgumentException("Command id is not a valid for this request.");

            ThrowIfNotRequest();

            if (HasSequenceNumber)
                return command.ToPacket().WithSequenceNumber(SequenceNumber);

            return command.ToPacket();
        }

        public SmppPacket WithSequenceNumber([GreaterThan(0)]int sequenceNumber)
        {
            return new SmppPacket(sequenceNumber, CommandId, CommandStatus, Body);
        }

        public void Write([NotNull] BinaryWriter writer)
        {
            // Length is recomputed from the body and includes the 16 header bytes, so a 10-byte
            // body writes 26.
            writer.WriteBig(Length);
            writer.WriteBig((uint)CommandId);
            writer.WriteBig((int)CommandStatus);
            writer.WriteBig(SequenceNumber);
            Body.Write(writer);
        }

        public int Length
        {
            get { return HeaderLength + Body.Length; }
        }
    }
}
