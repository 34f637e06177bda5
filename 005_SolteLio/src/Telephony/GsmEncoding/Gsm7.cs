using System;
using System.Collections.Generic;

namespace SolteLio.Telephony.GsmEncoding
{
    /// <summary>
    /// The GSM 7-bit default alphabet (3GPP TS 23.038). GetString reads any bytes as packed septets
    /// and gives one alphabet character per septet, so binary data travels as SMS text; GetBytes
    /// turns such text back into the same bytes.
    /// </summary>
    public static class Gsm7
    {
        /// <summary>
        /// The 128 characters of the default alphabet by septet value. The escape to the extension
        /// table (0x1B) stands as a no-break space, as in the Unicode mapping of the alphabet.
        /// </summary>
        internal const string Alphabet =
            "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\u00A0ÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?" +
            "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";

        internal const byte Escape = 0x1B;

        /// <summary>
        /// Every septet that starts in the data is read, so the last one may hold fewer than seven
        /// bits of it.
        /// </summary>
        public static string GetString(byte[] value)
        {
            var septets = Unpack(value, (value.Length * 8 + 6) / 7);
            var chars = new char[septets.Length];
            for (var i = 0; i < septets.Length; i++)
            {
                chars[i] = Alphabet[septets[i]];
            }
            return new string(chars);
        }

        /// <summary>
        /// Only whole bytes are kept, so the bits GetString added to fill its last septet go away.
        /// </summary>
        public static byte[] GetBytes(string value)
        {
            var septets = new byte[value.Length];
            for (var i = 0; i < value.Length; i++)
            {
                var index = Alphabet.IndexOf(value[i]);
                if (index < 0)
                    throw new ArgumentException($"The character '{value[i]}' is not in the GSM 7-bit default alphabet.", nameof(value));
                septets[i] = (byte)index;
            }
            return Pack(septets, value.Length * 7 / 8);
        }

        /// <summary>
        /// Septets are laid out from the lowest bit of the first byte upwards.
        /// </summary>
        internal static byte[] Pack(IReadOnlyList<byte> septets, int length)
        {
            var result = new byte[length];
            for (var i = 0; i < septets.Count; i++)
            {
                var bit = i * 7;
                var index = bit >> 3;
                var shift = bit & 7;
                if (index < length)
                    result[index] |= (byte)(septets[i] << shift);
                if (shift > 1 && index + 1 < length)
                    result[index + 1] |= (byte)(septets[i] >> (8 - shift));
            }
            return result;
        }

        internal static byte[] Unpack(byte[] octets, int count)
        {
            var result = new byte[count];
            for (var i = 0; i < count; i++)
            {
                var bit = i * 7;
                var index = bit >> 3;
                var shift = bit & 7;
                var value = octets[index] >> shift;
                if (shift > 1 && index + 1 < octets.Length)
                    value |= octets[index + 1] << (8 - shift);
                result[i] = (byte)(value & 0x7F);
            }
            return result;
        }
    }
}
