/*
 * Reads and writes one failed-destination entry of a submit-multi response. The entry holds the
 * type of number, the numbering plan, the address string and a 32-bit error status, in that order.
 */
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
    public class SmppUnsuccessfulSme
    {
        public SmppUnsuccessfulSme([NotNull] BinaryReader reader)
        {
            TypeOfNumber           = (SmppTypeOfNumber) reader.ReadByte();
            NumberingPlanIndicator = (SmppNumericPlanIndicator) reader.ReadByte();
            Address                = reader.ReadCOctectString();
            // The status is read through ReadBigInt32 and written back through WriteBig.
            ErrorCode              = (SmppCommandStatus) reader.ReadBigInt32();
        }

        public string Address { get; }

        /// <summary>
        ///     The error encountered that caused the associated destination address to be added to
        ///     the <see cref="SmppSubmitMultipleShortMessagesResponse.UnsuccessfulSmes"/> list.
        /// </summary>
        public SmppCommandStatus ErrorCode { get; }

        public SmppNumericPlanIndicator NumberingPlanIndicator { get; }
        public SmppTypeOfNumber TypeOfNumber { get; }

        /// <summary>
        /// Writes the fields in the order the constructor reads them, so a written entry reads back
        /// with the same values.
        /// </summary>
        public void Write([NotNull] BinaryWriter writer)
        {
            writer.Write((byte) TypeOfNumber);
            writer.Write((byte) NumberingPlanIndicator);
            writer.WriteCOctetString(Address);
            writer.WriteBig((int) ErrorCode);
        }
    }
}
