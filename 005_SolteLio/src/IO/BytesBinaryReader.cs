/*
 * A BinaryReader whose constructors accept only a BytesMemoryStream, forwarding the stream,
 * encoding and leaveOpen flag unchanged to BinaryReader.
 */
using System.IO;
using System.Text;

namespace SolteLio.IO
{
    public sealed class BytesBinaryReader : BinaryReader
    {
        public BytesBinaryReader(BytesMemoryStream input)
            : base(input)
        {
        }

        public BytesBinaryReader(BytesMemoryStream input, Encoding encoding)
            : base(input, encoding)
        {
        }

        public BytesBinaryReader(BytesMemoryStream input, Encoding encoding, bool leaveOpen)
            : base(input, encoding, leaveOpen)
        {
        }
    }
}
