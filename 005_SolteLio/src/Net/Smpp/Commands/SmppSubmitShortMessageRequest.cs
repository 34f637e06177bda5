/*
 * Parses and builds the body of an SMPP submit request for one destination. The packet constructor
 * reads the mandatory fields in wire order, then the inline message, then optional parameters.
 * ToPacket writes them back in the same order, so changes must be made to both. The second
 * constructor builds an outgoing request from a source address, a destination string and encoded
 * text. A MessagePayload optional parameter is folded into Message on read, and it is written
 * again only when the message is longer than 254 bytes.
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
    public class SmppSubmitShortMessageRequest : ISmppCommand
    {
        /// <summary>
        /// Every read advances the same reader, so the order here is the wire format. Moving or
        /// dropping a read shifts every later field.
        /// </summary>
        public SmppSubmitShortMessageRequest([SmppCommand(SmppCommandId.SubmitShortMessageRequest)] [SmppSuccess] SmppPacket packet)
        {
            OptionalParameters = Enumerable.Empty<SmppOptionalParameter>();

            using BinaryReader reader = packet.Body.CreateReader();

            ServiceType = reader.ReadCOctectString();

            SourceTypeOfNumber           = (SmppTypeOfNumber) reader.ReadByte();
            SourceNumberingPlanIndicator = (SmppNumericPlanIndicator) reader.ReadByte();
            SourceAddress                = reader.ReadCOctectString();

            // The destination's type of number, numbering plan and address follow the source
            // fields in the same three-part layout.
            DestinationTypeOfNumber           = (SmppTypeOfNumber) reader.ReadByte();
            DestinationNumberingPlanIndicator = (SmppNumericPlanIndicator) reader.ReadByte();
            DestinationAddress                = reader.ReadCOctectString();

            EsmClass                = new SmppEsmeEsmClass(reader.ReadByte());
            ProtocolId              = reader.ReadByte();
            Priority                = reader.ReadByte();
            ScheduleDeliveryTime    = reader.ReadCOctectString();
            ValidityPeriod          = reader.ReadCOctectString();
            RegisteredDelivery      = new SmppRegisteredDelivery(reader.ReadByte());
            ReplaceIfPresent        = reader.ReadByte();
            DataCoding              = new SmppDataCoding(reader.ReadByte());
            DefaultMessageId        = reader.ReadByte();

            // The length is a single byte, so the inline message holds 0 to 255 bytes.
            int messageLength = reader.ReadByte();
            Message           = Bytes.Read(reader, messageLength);

            var optionalParameters = new List<SmppOptionalParameter>();
            // Everything after the mandatory fields is read as optional parameters until Remaining
            // reports no bytes left.
            while (reader.BaseStream.Remaining() > 0)
            {
                var parameter = SmppOptionalParameter.Read(reader);
                // A MessagePayload parameter replaces the inline message and is kept out of
                // OptionalParameters. If several appear, the last one wins.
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
        /// Builds an outgoing request. DestinationTypeOfNumber and
        /// DestinationNumberingPlanIndicator are not set, so they keep the enum default. The
        /// service type, ESM class, protocol id, priority, times, replace flag and default message
        /// id also keep their type defaults.
        /// </summary>
        public SmppSubmitShortMessageRequest([NotNull]         SmppSourceAddressInfo  sourceAddressInfo
                                           , [NotNull]                      string  destinationAddress
                                           , [NotNull]                      string  shortMessage
                                           , [NotEmpty]        IEnumerable<ISmppMessageEncoder> encoders
                                           ,                   SmppRegisteredDelivery         registeredDelivery)
        {
            OptionalParameters           = Enumerable.Empty<SmppOptionalParameter>();

            SourceAddress                = sourceAddressInfo.Normalized;
            SourceTypeOfNumber           = sourceAddressInfo.TypeOfNumber;
            SourceNumberingPlanIndicator = sourceAddressInfo.NumberingPlanIndicator;
            DestinationAddress           = destinationAddress;
            RegisteredDelivery           = registeredDelivery;

            (SmppDataCoding dataCoding, Bytes value) = SmppMessageEncoder.Encode(shortMessage, encoders);
            DataCoding = dataCoding;
            Message = value;
        }

        public SmppDataCoding DataCoding { get;  }

        private byte             DefaultMessageId               { get;  }
        public  string           DestinationAddress             { get;  }
        public  SmppNumericPlanIndicator DestinationNumberingPlanIndicator { get; }
        public  SmppTypeOfNumber DestinationTypeOfNumber        { get; }
        public  SmppEsmeEsmClass EsmClass                       { get; }
        public  Bytes            Message                        { get; }

        /// <summary>
        /// Passes DataCoding, the raw Message bytes and defaultDecoder to
        /// SmppMessageEncoder.Decode. Message itself is left as stored.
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
        private string                    ScheduleDeliveryTime           { get;  }
        private string                    ServiceType                    { get;  }
        public  string                    SourceAddress                  { get;  }
        private SmppNumericPlanIndicator        SourceNumberingPlanIndicator   { get; }
        private SmppTypeOfNumber                SourceTypeOfNumber             { get;  }
        private string                          ValidityPeriod                 { get;  }

        public IEnumerable<SmppOptionalParameter> OptionalParameters { get; }

        /// <summary>
        /// Writes the fields with an ASCII writer in the exact order the packet constructor reads
        /// them, then wraps the buffered bytes in a packet tagged as a submit request.
        /// </summary>
        public SmppPacket ToPacket()
        {
            using var packetStream = new BytesMemoryStream();
            using var writer       = new BytesBinaryWriter(packetStream, Encoding.ASCII);


             writer.WriteCOctetString(ServiceType);

            writer.Write((byte) SourceTypeOfNumber);
            writer.Write((byte) SourceNumberingPlanIndicator);
             writer.WriteCOctetString(SourceAddress);

            writer.Write((byte) DestinationTypeOfNumber);
            writer.Write((byte) DestinationNumberingPlanIndicator);
             writer.WriteCOctetString(DestinationAddress);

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
                writer.Write((byte)Message.Length);
                writer.Write(Message);
            }
            else
            {
                // A zero length marks the inline message as empty. The whole message then goes
                // into a MessagePayload parameter ahead of the other optional parameters, and the
                // packet constructor folds it back into Message.
                writer.Write( (byte)0 );

                var optionalParameter = new SmppOptionalParameter(SmppOptionalParameterTag.MessagePayload, Message);
                optionalParameter.Write(writer);
            }

            OptionalParameters.ForEach(x => x.Write(writer));
            // Flush runs before packetStream is wrapped in Bytes, so all written data is captured.
            writer.Flush();

            return new SmppPacket(SmppCommandId.SubmitShortMessageRequest, new Bytes(packetStream));
        }

        public SmppCommandId Id => SmppCommandId.SubmitShortMessageRequest;
    }
}
