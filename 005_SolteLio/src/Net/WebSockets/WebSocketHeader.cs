/*
 * Models a WebSocket frame header: a 16-bit field, then an optional 2- or 8-byte extended length,
 * then an optional 4-byte masking key. Headers are either built from values for sending or parsed
 * from a BinaryReader. In both cases everything except the true payload length and the key lives
 * in _bitFields. CanRead lets callers confirm that a whole header is buffered before calling Read.
 */
using SolteLio.IO;
using PostSharp.Patterns.Contracts;
using System;
using System.IO;

namespace SolteLio.Net.WebSockets
{
    // References
    //
    // https://tools.ietf.org/html/rfc6455#section-5.2
    public class WebSocketHeader : IBinary
    {
        /// <summary>
        /// Two bit-field bytes plus eight extended-length bytes plus four mask bytes.
        /// </summary>
        public const int MaxLength = 14;
        public const int MinLength = 2;
        /// <summary>
        /// High to low: 0x8000 FIN, 0x4000/0x2000/0x1000 reserved, 0x0F00 opcode, 0x80 mask flag,
        /// 0x7F length or the 126/127 markers.
        /// </summary>
        private readonly UInt16 _bitFields;

        public static Boolean CanRead(ArraySegment<Byte> buffer)
        {
            if (buffer.Count < WebSocketHeader.MinLength)
            {
                return false;
            }

            // The first two bytes alone fix the full header size. They are decoded as big-endian.
            var bitFields = ByteOrderConverter.FromBig(BitConverter.ToUInt16(buffer.Array, buffer.Offset));

            return buffer.Count >= GetLength(bitFields);
        }

        public static Boolean CanRead([NotNull] MemoryStream stream)
        {
            if (stream.Remaining() < WebSocketHeader.MinLength)
            {
                return false;
            }

            var bitFieldBytes = new Byte[2];
            stream.Read(bitFieldBytes);

            // Reset the position because we read the bit fields in CanRead, but then if we
            // returned true, reading would begin after the bit fields by default.
            stream.Position -= 2;

            var bitFields = ByteOrderConverter.FromBig(BitConverter.ToUInt16(bitFieldBytes, 0));

            return stream.Remaining() >= GetLength(bitFields);
        }

        private static Int32 ExtendedPayloadLengthByteCount(Int64 payloadLength)
        {
            if (payloadLength <= 125)
            {
                return 0;
            }
            else if (payloadLength <= 65_535)
            {
                return 2;
            }
            else
            {
                return 8;
            }
        }

        private static Int32 GetLength(UInt16 bitFields)
        {
            var payloadLength = bitFields & 0x7F;
            var masked = (bitFields & 0x80) != 0;
            // Here the 7-bit value is a marker, not a length. 127 needs its own check because
            // ExtendedPayloadLengthByteCount would return 2 for it. For example, bit fields 0x81FE
            // give 126 with the mask bit set, so the header is 2 + 2 + 4 = 8 bytes.
            var extendedLength = payloadLength == 127 ? 8 : WebSocketHeader.ExtendedPayloadLengthByteCount(payloadLength);

            return WebSocketHeader.MinLength + extendedLength + (masked ? 4 : 0);
        }

        public static WebSocketHeader Read([NotNull] BinaryReader reader)
        {
            return new WebSocketHeader(reader);
        }

        public WebSocketHeader(WebSocketOpCode opCode, Boolean isFinal, Bytes maskingKey, Int64 payloadLength)
        {
            // The opcode lands in bits 8–11, which is where the OpCode property masks it back out.
            _bitFields |= (UInt16)((Int32)opCode << 8);
            _bitFields |= isFinal ? (UInt16)0x8000 : (UInt16)0;
            _bitFields |= maskingKey != null ? (UInt16)0x80 : (UInt16)0;

            // Above 125 only a marker is stored. The real value stays in PayloadLength for Write.
            // For example, 300 stores 126, and Write later emits 300 as two bytes.
            if (payloadLength <= 125)
            {
                _bitFields |= (UInt16)payloadLength;
            }
            else if (payloadLength <= 65_535)
            {
                _bitFields |= 126;
            }
            else
            {
                _bitFields |= 127;
            }

            this.PayloadLength = payloadLength;
            this.MaskingKey = maskingKey;
        }

        private WebSocketHeader(BinaryReader reader)
        {
            // Fields are consumed in wire order, so the extended length must be read before the
            // masking key.
            _bitFields = reader.ReadBigUInt16();
            this.PayloadLength = _bitFields & 0x7F;

            if (this.PayloadLength == 126)
            {
                this.PayloadLength = reader.ReadBigUInt16();
            }
            else if (this.PayloadLength == 127)
            {
                this.PayloadLength = reader.ReadBigInt64();
            }

            if ((_bitFields & 0x80) != 0)
            {
                this.MaskingKey = Bytes.Read(reader, 4);
            }
        }

        public Boolean IsFinal => (_bitFields & 0x8000) != 0;
        public Bytes MaskingKey { get; }
        public WebSocketOpCode OpCode => (WebSocketOpCode)((_bitFields & 0x0F00) >> 8);
        public Int64 PayloadLength { get; }
        public Boolean Rsv1 => (_bitFields & 0x4000) != 0;
        public Boolean Rsv2 => (_bitFields & 0x2000) != 0;
        public Boolean Rsv3 => (_bitFields & 0x1000) != 0;

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteBig(_bitFields);

            // These are the constructor's thresholds, so for a header built from values the
            // extended length written matches the marker already set.
            if (this.PayloadLength > 125)
            {
                if (this.PayloadLength <= 65_535)
                {
                    writer.WriteBig((Int16)this.PayloadLength);
                }
                else
                {
                    writer.WriteBig(this.PayloadLength);
                }
            }

            if (this.MaskingKey != null)
            {
                writer.Write(this.MaskingKey);
            }
        }

        /// <summary>
        /// Derived only from the bit fields, so it follows the marker and the mask flag, not
        /// PayloadLength.
        /// </summary>
        public Int32 Length => WebSocketHeader.GetLength(_bitFields);
    }
}
