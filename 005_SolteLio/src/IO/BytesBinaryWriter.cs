/*
 * A BinaryWriter whose constructors accept only a BytesMemoryStream, forwarding the stream,
 * encoding and leaveOpen flag unchanged to BinaryWriter.
 */
using System.IO;
using System.Text;

namespace SolteLio.IO
{
    public sealed class BytesBinaryWriter : BinaryWriter
    {
        public BytesBinaryWriter(BytesMemoryStream output)
            : base(output)
        {
        }

        public BytesBinaryWriter(BytesMemoryStream output, Encoding encoding)
            : base(output, encoding)
        {
        }

        public BytesBinaryWriter(BytesMemoryStream output, Encoding encoding, bool leaveOpen)
            : base(output, encoding, leaveOpen)
        {
        }
    }
}
