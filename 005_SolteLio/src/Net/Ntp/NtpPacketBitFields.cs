/*
 * Packs the first 32-bit word of an NTP header, where leap indicator, version, mode, stratum, poll
 * and precision each hold a fixed bit range. Read and Write move that word in big-endian order.
 * Each property gets or replaces its own bits by masking and shifting, leaving the other fields
 * untouched.
 */
using System;
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    internal struct NtpPacketBitFields : IBinary
    {
        /// <summary>
        /// Held as a long, but only the low 32 bits are used: the masks stay below bit 32 and Write
        /// truncates to uint.
        /// </summary>
        private long _fields;

        public const int Length = 4;
        /// <summary>
        /// The masks give leap indicator bits 30-31, version bits 27-29, mode bits 24-26, stratum
        /// bits 16-23, poll bits 8-15 and precision bits 0-7, matching the NTP header layout.
        /// </summary>
        private const long NtpLeapIndicatorMask = 3221225472L;
        private const int NtpLeapIndicatorShift = 30;
        private const long NtpModeMask = 117440512L;
        private const int NtpModeShift = 24;
        private const long NtpPollMask = 65280L;
        private const int NtpPollShift = 8;
        private const long NtpPrecisionMask = 255L;
        private const long NtpStratumMask = 16711680L;
        private const int NtpStratumShift = 16;
        private const long NtpVersionMask = 939524096L;
        private const int NtpVersionShift = 27;

        public static NtpPacketBitFields Read([NotNull] BinaryReader reader) => new(reader);

        public NtpPacketBitFields(uint fields) => _fields = fields;

        private NtpPacketBitFields([NotNull] BinaryReader reader) => _fields = reader.ReadBigUInt32();

        public NtpLeapIndicator LeapIndicator
        {
            get => (NtpLeapIndicator)((_fields & NtpLeapIndicatorMask) >> NtpLeapIndicatorShift);
            set
            {
                _fields &= ~NtpLeapIndicatorMask;
                // Each setter clears the old bits first, then masks the shifted value, so an
                // out-of-range value cannot spill into neighbouring fields.
                _fields |= ((long)value << NtpLeapIndicatorShift) & NtpLeapIndicatorMask;
            }
        }

        public NtpMode Mode
        {
            get => (NtpMode)((_fields & NtpModeMask) >> NtpModeShift);
            set
            {
                _fields &= ~NtpModeMask;
                _fields |= ((long)value << NtpModeShift) & NtpModeMask;
            }
        }

        public int Poll
        {
            // The sbyte cast sign-extends the byte, so 0xFA reads back as -6. The setter's mask
            // turns -6 back into 0xFA, so negative exponents round-trip.
            get => (sbyte)((_fields & NtpPollMask) >> NtpPollShift);
            set
            {
                _fields &= ~NtpPollMask;
                _fields |= ((long)value << NtpPollShift) & NtpPollMask;
            }
        }

        public int Precision
        {
            get => (sbyte)(_fields & NtpPrecisionMask);
            set
            {
                _fields &= ~NtpPrecisionMask;
                _fields |= value & NtpPrecisionMask;
            }
        }

        public NtpStratum Stratum
        {
            get => (NtpStratum)((_fields & NtpStratumMask) >> NtpStratumShift);
            set
            {
                _fields &= ~NtpStratumMask;
                _fields |= ((long)value << NtpStratumShift) & NtpStratumMask;
            }
        }

        public NtpVersion Version
        {
            get => (NtpVersion)((_fields & NtpVersionMask) >> NtpVersionShift);
            set
            {
                _fields &= ~NtpVersionMask;
                _fields |= ((long)value << NtpVersionShift) & NtpVersionMask;
            }
        }

        int IBinary.Length => Length;

        public void Write([NotNull] BinaryWriter writer) => writer.WriteBig((uint)_fields);
    }
}
