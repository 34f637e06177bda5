/*
 * Models the SMPP deliver_sm command, which carries a message from the service centre to a bound
 * client. Packets are parsed field by field, and any optional TLV parameters are read until the
 * body ends. A MessagePayload TLV is folded into Message, so callers see one message body however
 * it arrived. ToPacket reverses this: short messages go inline, and long ones go into a
 * MessagePayload TLV. A static factory builds delivery receipts from a destination address.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolteLio.IO;
using SolteLio.Linq;
using SolteLio.Net.Smpp;

namespace SolteLio.Net.Smpp.Commands {
    public class SmppDeliverShortMessageRequest : ISmppCommand {
        /// <summary>
        /// Only the member that matches the destination type is checked for null, because
        /// SmppDestinationAddress fills just one of Sme and DistributionList. That address becomes
        /// the source of the receipt. Its TON and NPI come from SmppSourceAddressInfo, while the
        /// raw address, not the normalized one, is stored. DestinationAddress has no setter, so
        /// receipts built here leave it null. The esm_class marks the message as an SMSC delivery
        /// receipt.
        /// </summary>
        public static SmppDeliverShortMessageRequest CreateSmscDeliveryReceipt([NotNull]SmppDestinationAddress destinationAddress, [NotNull]Bytes deliveryReceipt) {
            if(destinationAddress.DestinationType == SmppDestinationType.Sme)
                Validate.Argument.IsNotNull("destinationAddress.Sme", destinationAddress.Sme);
            else
                Validate.Argument.IsNotNull("destinationAddress.DistributionList", destinationAddress.DistributionList);
            string address = (destinationAddress.DestinationType == SmppDestinationType.Sme) ? destinationAddress.Sme.Address : destinationAddress.DistributionList.Name;
            var addressInfo = new SmppSourceAddressInfo(address);
            return new SmppDeliverShortMessageRequest() {
                ServiceType = null,
                SourceTypeOfNumber = addressInfo.TypeOfNumber,
                SourceNumberingPlanIndicator = addressInfo.NumberingPlanIndicator,
                SourceAddress = address,
                DestinationTypeOfNumber = SmppTypeOfNumber.Unknown,
                DestinationNumberingPlanIndicator = SmppNumericPlanIndicator.Unknown,
                EsmClass = new SmppSmscEsmClass(SmppSmscMessageType.SmscDeliveryReceipt, SmppSmscGsmFeatures.None),
                ProtocolId = 0,
                Priority = 0,
                ScheduleDeliveryTime = null,
                ValidityPeriod = null,
                RegisteredDelivery = 0,
                ReplaceIfPresent = 0,
                DataCoding = SmppDataCoding.Default,
                DefaultMessageId = 0,
                Message = deliveryReceipt,
            };
        }

        /// <summary>
        /// Defaults to an empty sequence so that instances from the factory, which never set it,
        /// can still be written by ToPacket without a null check.
        /// </summary>
        public IEnumerable<SmppOptionalParameter> OptionalParameters { get; } = Enumerable.Empty<SmppOptionalParameter>();

        /// <summary>
        /// Used only by CreateSmscDeliveryReceipt, which fills the properties through its object
        /// initializer.
        /// </summary>
        private SmppDeliverShortMessageRequest() {
            
        }
        
        public SmppDeliverShortMessageRequest([SmppCommand(SmppCommandId.DeliverShortMessageRequest), SmppSuccess] SmppPacket packet) {
            {
                using(var reader = packet.Body.CreateReader()) {
                    this.ServiceType = reader.ReadCOctectString();
                    this.SourceTypeOfNumber = (SmppTypeOfNumber)reader.ReadByte();
                    this.SourceNumberingPlanIndicator = (SmppNumericPlanIndicator)reader.ReadByte();
                    this.SourceAddress = reader.ReadCOctectString();
                    this.DestinationTypeOfNumber = (SmppTypeOfNumber)reader.ReadByte();
                    this.DestinationNumberingPlanIndicator = (SmppNumericPlanIndicator)reader.ReadByte();
                    this.DestinationAddress = reader.ReadCOctectString();
                    this.EsmClass = new SmppSmscEsmClass(reader.ReadByte());
                    this.ProtocolId = reader.ReadByte();
                    this.Priority = reader.ReadByte();
                    this.ScheduleDeliveryTime = reader.ReadCOctectString();
                    this.ValidityPeriod = reader.ReadCOctectString();
                    this.RegisteredDelivery = reader.ReadByte();
                    this.ReplaceIfPresent = reader.ReadByte();
                    this.DataCoding = new SmppDataCoding(reader.ReadByte());
                    this.DefaultMessageId = reader.ReadByte();
                    // sm_length is a single byte, so the inline message holds at most 255 bytes.
                    // Exactly that many bytes are read next.
                    var messageLength = reader.ReadByte();
                    this.Message = Bytes.Read(reader, messageLength);

                    var optionalParameters = new List<SmppOptionalParameter>();
                    // Everything after the fixed fields is a run of TLVs up to the end of the
                    // body. An empty tail gives an empty list rather than null.
                    while(reader.BaseStream.Remaining() > 0) {
                        var optionalParameter = SmppOptionalParameter.Read(reader);
                        // A MessagePayload TLV replaces the inline message, which the writer
                        // leaves at length 0 in that case. Keeping it out of OptionalParameters
                        // means a parsed-then-rewritten packet does not emit the payload twice.
                        if(optionalParameter.Tag == SmppOptionalParameterTag.MessagePayload)
                            this.Message = optionalParameter.Value;
                        else
                            optionalParameters.Add(optionalParameter);
                    }
                    this.OptionalParameters = optionalParameters;
                }
            }
        }
        
        public SmppDataCoding DataCoding { get; set; }
        private byte DefaultMessageId { get; set; }
        public string DestinationAddress { get; }
        public SmppNumericPlanIndicator DestinationNumberingPlanIndicator { get; private set; }
        public SmppTypeOfNumber DestinationTypeOfNumber { get; private set; }
        public SmppSmscEsmClass EsmClass { get; private set; }
        public Bytes Message { get; private set; }

        /// <summary>
        /// The decoding is chosen from DataCoding by SmppMessageEncoder.Decode. The caller supplies
        /// the decoder that Decode is given as its default.
        /// </summary>
        public string DecodeMessage([NotNull]ISmppMessageEncoder defaultDecoder) {
            return SmppMessageEncoder.Decode(this.DataCoding, this.Message, defaultDecoder);
        }

        private byte Priority { get; set; }
        private byte ProtocolId { get; set; }
        private byte RegisteredDelivery { get; set; }
        private byte ReplaceIfPresent { get; set; }
        private string ScheduleDeliveryTime { get; set; }
        private string ServiceType { get; set; }
        public string SourceAddress { get; private set; }
        public SmppNumericPlanIndicator SourceNumberingPlanIndicator { get; private set; }
        public SmppTypeOfNumber SourceTypeOfNumber { get; private set; }
        private string ValidityPeriod { get; set; }

        public SmppPacket ToPacket() {
            using(var stream = new BytesMemoryStream())
            using(var writer = new BytesBinaryWriter(stream, Encoding.ASCII)) {
                writer.WriteCOctetString(this.ServiceType);
                        
                writer.Write((byte)this.SourceTypeOfNumber);
                writer.Write((byte)this.SourceNumberingPlanIndicator);
                writer.WriteCOctetString(this.SourceAddress);

                writer.Write((byte)this.DestinationTypeOfNumber);
                writer.Write((byte)this.DestinationNumberingPlanIndicator);
                writer.WriteCOctetString(this.DestinationAddress);

                writer.Write((byte)this.EsmClass);
                writer.Write(this.ProtocolId);
                writer.Write(this.Priority);

                writer.WriteCOctetString(this.ScheduleDeliveryTime);
                writer.WriteCOctetString(this.ValidityPeriod);

                writer.Write(this.RegisteredDelivery);
                writer.Write(this.ReplaceIfPresent);
                writer.Write((byte)DataCoding);
                writer.Write(this.DefaultMessageId);

                // The cut-off decides where the body goes. A 200-byte message is written as length
                // byte 200 followed by the bytes. A 300-byte message is written as length 0 with
                // no inline bytes, followed by a MessagePayload TLV holding all 300 bytes. The
                // reader above turns both forms back into Message.
                if(this.Message.Length <= 254) {
                    writer.Write((byte)this.Message.Length);
                    writer.Write(this.Message);
                } else {
                    writer.Write((byte)0);
                    new SmppOptionalParameter(SmppOptionalParameterTag.MessagePayload, this.Message).Write(writer);
                }
                // The remaining TLVs come after any MessagePayload TLV. They are written in the
                // order they were read or supplied.
                this.OptionalParameters.ForEach(x => x.Write(writer));
                writer.Flush();

                return new SmppPacket(SmppCommandId.DeliverShortMessageRequest, new Bytes(stream));
            }
        }
        
        public SmppCommandId Id => SmppCommandId.DeliverShortMessageRequest;
    }
}
