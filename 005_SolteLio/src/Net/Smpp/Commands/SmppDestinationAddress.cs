/*
 * A destination is either a single SME address or a named distribution list. A leading type byte
 * selects which one. Read and Write mirror each other: one type byte, then that member's own
 * encoding. Only the member that matches DestinationType is set, and the other stays null.
 * Equality and hashing use the type plus both members, with a null member comparing equal to null.
 */
using System;
using System.IO;
using System.Linq;

namespace SolteLio.Net.Smpp.Commands {
    public class SmppDestinationAddress : IEquatable<SmppDestinationAddress>, IEquatableEx<SmppDestinationAddress> {
        public static SmppDestinationAddress Read([NotNull]BinaryReader reader) {
            return new SmppDestinationAddress(reader);
        }

        /// <summary>
        /// The type byte is consumed before the switch. An unknown value throws after that byte has
        /// already been read from the stream.
        /// </summary>
        private SmppDestinationAddress(BinaryReader reader) {
            this.DestinationType = (SmppDestinationType)reader.ReadByte();
            switch(this.DestinationType) {
                case SmppDestinationType.Sme:
                    this.Sme = SmppSme.Read(reader);
                    break;
                case SmppDestinationType.DistributionList:
                    this.DistributionList = SmppDistributionList.Read(reader);
                    break;
                default:
                    throw new NotSupportedException("DestinationType read from reader is not a supported SmppDestinationType");
            }
        }

        /// <summary>
        /// Builds the distribution-list form. Sme stays null.
        /// </summary>
        public SmppDestinationAddress([NotEmpty]string destinationListName) {
            this.DestinationType = SmppDestinationType.DistributionList;
            this.DistributionList = new SmppDistributionList(destinationListName);
        }

        /// <summary>
        /// Builds the SME form. DistributionList stays null.
        /// </summary>
        public SmppDestinationAddress([NotEmpty]string address, SmppTypeOfNumber typeOfNumber, SmppNumericPlanIndicator numberingPlanIndicator) {
            this.DestinationType = SmppDestinationType.Sme;
            this.Sme = new SmppSme(address, typeOfNumber, numberingPlanIndicator);
        }

        public SmppDestinationType DestinationType { get; }
        public SmppDistributionList DistributionList { get; }
        public SmppSme Sme { get; }

        public override bool Equals(object obj) {
            return Equatable.Equals<SmppDestinationAddress>(this, obj);
        }

        /// <summary>
        /// The unused member is null and contributes 0. Two addresses differing only in their set
        /// member therefore hash by type and that one member.
        /// </summary>
        public override int GetHashCode() {
            return Equatable.CombineHashCodes(
                this.DestinationType.GetHashCode(),
                DistributionList?.GetHashCode() ?? 0,
                Sme?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// The type is fixed at construction to one of the two handled cases, since any other value
        /// throws on read. So a member encoding always follows the type byte.
        /// </summary>
        public void Write([NotNull]BinaryWriter writer) {
            writer.Write((byte)this.DestinationType);
            switch(this.DestinationType) {
                case SmppDestinationType.Sme:
                    this.Sme.Write(writer);
                    break;
                case SmppDestinationType.DistributionList:
                    this.DistributionList.Write(writer);
                    break;
            }
        }

        public bool Equals(SmppDestinationAddress other) {
            return Equatable.Equals<SmppDestinationAddress>(this, other);
        }

        /// <summary>
        /// object.Equals makes two null members count as equal. This lets an SME destination
        /// compare equal to another through its Sme alone.
        /// </summary>
        public bool EqualsMembers([NotNull]SmppDestinationAddress other) {
            return (this.DestinationType == other.DestinationType &&
                    object.Equals(this.DistributionList, other.DistributionList) &&
                    object.Equals(this.Sme, other.Sme));
        }
    }
}
