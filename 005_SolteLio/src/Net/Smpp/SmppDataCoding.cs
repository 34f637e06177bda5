/*
 * Models the SMPP data_coding byte as a high-nibble message class and a low-nibble character set.
 * Equality, hashing and ordering are all driven by the recombined byte from ToByte, not by the two
 * properties separately.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    public class SmppDataCoding : IEquatableEx<SmppDataCoding>, IComparableEx<SmppDataCoding>
    {
        public static readonly SmppDataCoding Default = new SmppDataCoding(0, 0);
        public static readonly SmppDataCoding Ascii = new SmppDataCoding(0, 1);
        public static readonly SmppDataCoding Ucs2 = new SmppDataCoding(0, 8);

        public static bool operator ==(SmppDataCoding left, SmppDataCoding right)
        {
            return Equatable.Equals(left, right);
        }

        public static implicit operator byte(SmppDataCoding value)
        {
            return value.ToByte();
        }

        public static bool operator !=(SmppDataCoding left, SmppDataCoding right)
        {
            return !(left == right);
        }

        public SmppDataCoding(byte value)
        {
            // MessageClass keeps the high nibble in place rather than shifted. The byte 0x18 gives
            // MessageClass 0x10 and CharacterSet 0x08 (Ucs2), and ToByte rebuilds 0x18.
            MessageClass = value & 0xF0;
            CharacterSet = value & 0x0F;
        }

        public SmppDataCoding([GreaterThanOrEqualTo(0)]int messageClass, [GreaterThanOrEqualTo(0)]int characterSet)
        {
            MessageClass = messageClass;
            CharacterSet = characterSet;
        }

        public int MessageClass { get; }

        public int CharacterSet { get; }

        /// <summary>
        /// These flags look only at CharacterSet, so a coding with a nonzero message class and
        /// character set 0 still counts as default.
        /// </summary>
        public bool IsDefault { get { return CharacterSet == Default.CharacterSet; } }

        public bool IsUcs2 { get { return CharacterSet == Ucs2.CharacterSet; } }

        public bool IsAscii { get { return CharacterSet == Ascii.CharacterSet; } }

        public byte ToByte()
        {
            return (byte)(MessageClass | CharacterSet);
        }

        public override bool Equals(object obj)
        {
            return Equatable.Equals(this, obj);
        }

        public override int GetHashCode()
        {
            // Hashing the combined byte keeps hash codes consistent with EqualsMembers, which also
            // compares only that byte.
            return ToByte().GetHashCode();
        }

        public int CompareTo(SmppDataCoding other)
        {
            return Comparable.CompareTo(this, other);
        }

        public int CompareMembersTo([NotNull] SmppDataCoding other)
        {
            // Ordering follows the numeric byte value, so Default (0x00) sorts before Ascii
            // (0x01), which sorts before Ucs2 (0x08).
            var value = ToByte();
            return value.CompareTo(other.ToByte());
        }

        public bool Equals(SmppDataCoding other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] SmppDataCoding other)
        {
            return ToByte() == other.ToByte();
        }
    }
}
