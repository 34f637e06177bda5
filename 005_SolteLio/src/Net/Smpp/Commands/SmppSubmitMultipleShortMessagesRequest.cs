/*
 * Parses and builds the body of an SMPP submit-multi request. The packet constructor reads the
 * mandatory fields in wire order, then a destination list whose count takes one byte, then the
 * message and any optional parameters. ToPacket writes the same fields in the same order, so the
 * two must change together. The second constructor builds an outgoing request and encodes its text
 * through SmppMessageEncoder. A MessagePayload optional parameter is folded into Message on read,
 * and it is written again only when the message is longer than 254 bytes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SolteLio.IO;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
    public class SmppSubmitMultipleShortMessagesRequest : ISmppCommand
    {
        private readonly SmppDestinationAddress[] _destinationAddress;

        /// <summary>
        /// Every read advances the same reader, so the order of reads is the wire format. Moving or
        /// dropping one read shifts every later field.
        /// </summary>
        public SmppSubmitMultipleShortMessagesRequest([SmppCommand(SmppCommandId.SubmitMultipleShortMessagesRequest)] [SmppSuccess] SmppPacket packet)
        {
            OptionalParameters = Enumerable.Empty<SmppOptionalParameter>();

            using BinaryReader reader = packet.Body.CreateReader();

            ServiceType = reader.ReadCOctectString();

            SourceTypeOfNumber            = (SmppTypeOfNumber) reader.ReadByte();
            SourceNumberingPlanIndicator  = (SmppNumericPlanIndicator) reader.ReadByte();
            SourceAddress                 = reader.ReadCOctectString();

            // The destination count takes one byte, so there are at most 255 addresses. Each
            // SmppDestinationAddress.Read consumes one entry from the shared reader.
            int destinationAddressesCount = reader.ReadByte();
            var destinationAddresses      = new List<SmppDestinationAddress>(destinationAddressesCount);
            for (int i = 0; i < destinationAddressesCount; i++)
            {
                destinationAddresses.Add(SmppDestinationAddress.Read(reader));
            }

            _destinationAddress = destinationAddresses.ToArray();

            EsmClass                = new SmppEsmeEsmClass(reader.ReadByte());
            ProtocolId              = reader.ReadByte();
            Priority                = reader.ReadByte();
            ScheduleDeliveryTime    = reader.ReadCOctectString();
            ValidityPeriod          = reader.ReadCOctectString();
            RegisteredDelivery      = new SmppRegisteredDelivery(reader.ReadByte());
            ReplaceIfPresent        = reader.ReadByte();
            DataCoding              = new SmppDataCoding(reader.ReadByte());
            DefaultMessageId        = reader.ReadByte();

            // The inline message has a one-byte length, so it holds 0 to 255 bytes. A later
            // payload parameter can still replace it with a longer message.
            int messageLength = reader.ReadByte();
            Message           = Bytes.Read(reader, messageLength);

            var optionalParameters = new List<SmppOptionalParameter>();
            // All bytes left after the mandatory fields are read as optional parameters until
            // Remaining reports none left.
            while (reader.BaseStream.Remaining() > 0)
            {
                var parameter = SmppOptionalParameter.Read(reader);
                // A MessagePayload parameter replaces the inline message and is kept out of
                // OptionalParameters, so callers see one Message. If several appear, the last one
                // wins.
                if (parameter.Tag == SmppOptionalParameterTag.MessagePayload)
                {
                    Message = parameter.Value;
                    continue;
                }

                optionalParameters.Add(parameter);
            }

            OptionalParameters = optionalParameters;
        }

        /// <summary>
        /// Builds an outgoing request. The service type, ESM class, protocol id, priority, schedule
        /// and validity times, replace flag and default message id get no value here, so they keep
        /// their type defaults.
        /// </summary>
        public SmppSubmitMultipleShortMessagesRequest([NotNull]         SmppSourceAddressInfo         sourceAddressInfo
                                                    , [NotEmpty]        IEnumerable<SmppDestinationAddress> destinationAddresses
                                                    , [NotNull]                                string shortMessage
                                                    , [NotEmpty]        IEnumerable<ISmppMessageEncoder> encoders
                                                    ,                   SmppRegisteredDelivery        registeredDelivery)
        {
            OptionalParameters           = Enumerable.Empty<SmppOptionalParameter>();

            SourceAddress                = sourceAddressInfo.Normalized;
            SourceTypeOfNumber           = sourceAddressInfo.TypeOfNumber;
            SourceNumberingPlanIndicator = sourceAddressInfo.NumberingPlanIndicator;
            // ToArray copies the destinations, so later changes to the caller's sequence don't
            // alter this request, and ToPacket can take the count from Length.
            _destinationAddress          = destinationAddresses.ToArray();
            RegisteredDelivery           = registeredDelivery;

            (SmppDataCoding dataCoding, Bytes value) = SmppMessageEncoder.Encode(shortMessage, encoders);
            DataCoding = dataCoding;
            Message = value;
        }

        public SmppDataCoding DataCoding { get; }

        /// <summary>
        /// This private property, like the others, is read only by ToPacket here, so a parsed
        /// request writes it back unchanged.
        /// </summary>
        private byte             DefaultMessageId               { get; }
        public  IEnumerable<SmppDestinationAddress>             DestinationAddress             => _destinationAddress;
        public  SmppEsmeEsmClass EsmClass                       { get; }
        public  Bytes          Message                        { get; }

        /// <summary>
        /// Passes DataCoding, the raw Message bytes and defaultDecoder to
        /// SmppMessageEncoder.Decode. Message itself is not changed.
        /// </summary>
        public string DecodeMessage([NotNull] ISmppMessageEncoder defaultDecoder)
        {
            string result = SmppMessageEncoder.Decode(DataCoding, Message, defaultDecoder);
            return result;
        }

        private byte                      Priority                       { get; }
        private byte                      ProtocolId                     { get; }
        public  SmppRegisteredDelivery    RegisteredDelivery             { get; }
        private byte                      ReplaceIfPresent               { get; }
        private string                    ScheduleDeliveryTime           { get; }
        private string                    ServiceType                    { get; }
        public  string                    SourceAddress                  { get; }
        public  SmppNumericPlanIndicator  SourceNumberingPlanIndicator   { get; }
        public  SmppTypeOfNumber          SourceTypeOfNumber             { get; }
        private string                  ValidityPeriod                 { get; }

        public IEnumerable<SmppOptionalParameter> OptionalParameters { get; }

        /// <summary>
        /// Serialises the body with an ASCII writer, in the order the packet constructor reads it,
        /// and wraps the buffered bytes in a packet tagged as a submit-multi request.
        /// </summary>
        public SmppPacket ToPacket()
        {
            using var packetStream = new BytesMemoryStream();
            using var writer       = new BytesBinaryWriter(packetStream, Encoding.ASCII);

            writer.WriteCOctetString(ServiceType);

            writer.Write((byte) SourceTypeOfNumber);
            writer.Write((byte) SourceNumberingPlanIndicator);
            writer.WriteCOctetString(SourceAddress);

            // The count is cast to one byte, which keeps only the low eight bits of the array
            // length. Each address then writes itself.
            writer.Write((byte) _destinationAddress.Length);
            _destinationAddress.ForEach(x => x.Write(writer));

            writer.Write((byte) EsmClass);
            writer.Write(ProtocolId);
            writer.Write(Priority);
            writer.WriteCOctetString(ScheduleDeliveryTime);
            writer.WriteCOctetString(ValidityPeriod);
            writer.Write((byte) RegisteredDelivery);
            writer.Write(ReplaceIfPresent);
            writer.Write((byte) DataCoding);
            writer.Write(DefaultMessageId);

            // The message must fit in 254 characters or less. There may also be data encoded as part of optional
            // parameters - this allows for that case and if that's true, it doesn't write anything about the message.
            if (Message.Length <= 254)
            {
                // For example, a 160-byte message writes the byte 160 and then its 160 bytes.
                writer.Write((byte) Message.Length);
                writer.Write(Message);
            }
            else
            {
                // A zero length marks the inline message as empty. The whole message then goes
                // into a MessagePayload parameter written before any other optional parameters,
                // and the packet constructor folds it back into Message.
                writer.Write((byte) 0);

                var optionalParameter = new SmppOptionalParameter(SmppOptionalParameterTag.MessagePayload, Message);
                optionalParameter.Write(writer);
            }

            OptionalParameters.ForEach(x => x.Write(writer));
            // Flush runs before packetStream is wrapped in Bytes, so all written data is in the
            // stream.
            writer.Flush();

            return new SmppPacket(SmppCommandId.SubmitMultipleShortMessagesRequest, new Bytes(packetStream));
        }

        public SmppCommandId Id => SmppCommandId.SubmitMultipleShortMessagesRequest;
    }
}
