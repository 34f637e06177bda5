using System;
using System.Linq;
using System.Text;

namespace SolteLio.Net.Smpp {
    /// <summary>
    /// Encodes messages as 7-bit ASCII (IA5), one byte per character.
    /// </summary>
    public class AsciiSmppMessageEncoder : ISmppMessageEncoder {
        public SmppDataCoding DataCoding {
            get { return SmppDataCoding.Ascii; }
        }

        public Bytes Encode([NotNull] string message) {
            // Characters outside ASCII are rejected so that the next encoder can be tried.
            if(message.Any(c => c > 0x7F))
                throw new ArgumentException("Message contains one or more characters which are not supported by the ASCII encoding.");
            return new Bytes(Encoding.ASCII.GetBytes(message));
        }

        public string Decode([NotNull] Bytes message) {
            return Encoding.ASCII.GetString(message.ToArray());
        }
    }
}
