/*
 * Chooses text encoders for SMPP short messages. Encode tries a caller-ordered list of encoders
 * and returns the first successful result together with that encoder's data coding. Decode maps a
 * received data coding back to an encoder. The default coding does not say which encoder produced
 * the bytes, so GetForCoding and Decode take a caller-supplied encoder for that case.
 */
using System;
using System.Collections.Generic;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    using Collections.Generic;

    public static class SmppMessageEncoder
    {
        /// <summary>
        /// Checked after encoding against the byte length, not the character count.
        /// </summary>
        private const int MaxEncodedLength = 65536;

        public static readonly Gsm7SmppMessageEncoder Gsm7Packed = new Gsm7SmppMessageEncoder(true);
        public static readonly Gsm7SmppMessageEncoder Gsm7Unpacked = new Gsm7SmppMessageEncoder(false);
        public static readonly AsciiSmppMessageEncoder Ascii = new AsciiSmppMessageEncoder();
        public static readonly Ucs2SmppMessageEncoder Ucs2 = new Ucs2SmppMessageEncoder();

        public static ISmppMessageEncoder GetForCoding([NotNull] SmppDataCoding coding, [NotNull] ISmppMessageEncoder defaultEncoder)
        {
            if (coding.IsDefault)
                return defaultEncoder;
            if (coding.IsAscii)
                return Ascii;
            if (coding.IsUcs2)
                return Ucs2;

            throw new ArgumentException("Unsupported data coding.");
        }

        public static (SmppDataCoding Coding, Bytes Message) Encode([NotNull] string message, [NotEmpty] IEnumerable<ISmppMessageEncoder> encoders)
        {
            var result = EncodeFallback(message, encoders);

            if (result.Message.Length > MaxEncodedLength)
                throw new ArgumentException($"Message length when encoded exceeds maximum of '{MaxEncodedLength}'.");

            return result;
        }

        private static (SmppDataCoding Coding, Bytes Message) EncodeFallback(string message, IEnumerable<ISmppMessageEncoder> encoders)
        {
            foreach (var encoder in encoders)
            {
                try
                {
                    // An encoder signals unsupported text by throwing ArgumentException, which is
                    // swallowed so the next encoder is tried. List order therefore sets
                    // preference, and exceptions of any other type escape at once.
                    return (encoder.DataCoding, encoder.Encode(message));
                }
                catch (ArgumentException)
                {
                }
            }
            // Reached when the list is empty or every encoder rejected the message.
            throw new ArgumentException("Could not find an encoder that supports the input message.");
        }

        public static string Decode([NotNull] SmppDataCoding coding, [NotNull] Bytes message, [NotNull] ISmppMessageEncoder defaultEncoding)
        {
            var encoding = GetForCoding(coding, defaultEncoding);
            return encoding.Decode(message);
        }
    }
}
