/*
 * Encodes and decodes SMPP message bodies as UCS-2, using .NET's big-endian UTF-16 encoding. For
 * example, "A" becomes bytes 00 41.
 */
using System;
using System.Linq;
using System.Text;
using SolteLio.Validation;

namespace SolteLio.Net.Smpp {
    public class Ucs2SmppMessageEncoder : ISmppMessageEncoder {
        public SmppDataCoding DataCoding {
            get { return SmppDataCoding.Ucs2; }
        }

        public Bytes Encode([NotNull]string message) {
            // UCS-2 has only 16-bit units and no surrogate pairs. Text such as an emoji, which
            // UTF-16 stores as two surrogate chars, is rejected instead of being encoded as a
            // pair.
            if(message.Any(Char.IsSurrogate))
                throw new ArgumentException("Message contains one or more surrogate characters which is not supported by the UCS-2 encoding.");
            return new Bytes(Encoding.BigEndianUnicode.GetBytes(message));
        }

        public string Decode([NotNull]Bytes message) {
            // Surrogate pairs are not rejected when decoding. A body holding them decodes as
            // UTF-16.
            return Encoding.BigEndianUnicode.GetString(message.ToArray());
        }
    }
}
