using System;
using System.Collections.Generic;
using System.Text;
using SolteLio.Telephony.GsmEncoding;

namespace SolteLio.Net.Smpp {
    /// <summary>
    /// Encodes messages in the GSM 7-bit default alphabet with its extension table, the SMSC
    /// default data coding. Packed puts eight septets into seven bytes; unpacked gives one septet
    /// per byte.
    /// </summary>
    public class Gsm7SmppMessageEncoder : ISmppMessageEncoder {
        /// <summary>
        /// Characters reached through the escape septet, and the septet that follows the escape
        /// for each.
        /// </summary>
        private const string ExtensionCharacters = "\f^{}\\[~]|€";
        private static readonly byte[] ExtensionSeptets = { 0x0A, 0x14, 0x28, 0x29, 0x2F, 0x3C, 0x3D, 0x3E, 0x40, 0x65 };
        private const byte CarriageReturn = 0x0D;

        private readonly bool _packed;

        public Gsm7SmppMessageEncoder(bool packed) {
            _packed = packed;
        }

        public SmppDataCoding DataCoding {
            get { return SmppDataCoding.Default; }
        }

        public Bytes Encode([NotNull] string message) {
            var septets = new List<byte>(message.Length);
            foreach(var c in message) {
                var index = c == '\u00A0' ? -1 : Gsm7.Alphabet.IndexOf(c);
                if(index >= 0) {
                    septets.Add((byte)index);
                    continue;
                }
                var extension = ExtensionCharacters.IndexOf(c);
                if(extension < 0)
                    throw new ArgumentException($"The character '{c}' cannot be encoded in the GSM 7-bit alphabet.", nameof(message));
                septets.Add(Gsm7.Escape);
                septets.Add(ExtensionSeptets[extension]);
            }
            if(!_packed)
                return new Bytes(septets.ToArray());
            // Seven free bits at the end would read back as an '@', so they are filled with a
            // carriage return instead (3GPP TS 23.038), which Decode drops.
            if(septets.Count % 8 == 7)
                septets.Add(CarriageReturn);
            return new Bytes(Gsm7.Pack(septets, (septets.Count * 7 + 7) / 8));
        }

        public string Decode([NotNull] Bytes message) {
            var octets = message.ToArray();
            var septets = _packed ? Gsm7.Unpack(octets, octets.Length * 8 / 7) : octets;
            var count = septets.Length;
            if(_packed && count > 0 && count % 8 == 0 && septets[count - 1] == CarriageReturn)
                count--;
            var builder = new StringBuilder(count);
            for(var i = 0; i < count; i++) {
                var septet = septets[i] & 0x7F;
                if(septet == Gsm7.Escape && i + 1 < count) {
                    var extension = Array.IndexOf(ExtensionSeptets, (byte)(septets[++i] & 0x7F));
                    // An unknown extension septet shows as the character of the main table.
                    builder.Append(extension >= 0 ? ExtensionCharacters[extension] : Gsm7.Alphabet[septets[i] & 0x7F]);
                    continue;
                }
                builder.Append(Gsm7.Alphabet[septet]);
            }
            return builder.ToString();
        }
    }
}
