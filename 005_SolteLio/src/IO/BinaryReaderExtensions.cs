using System;
using System.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    /// <summary>
    ///     Helper <see langword="extension" /> methods for easier and faster IO operations on <see cref="BinaryReader" />.
    /// </summary>
    /// <remarks>
    ///     If the underlying stream supports seeking, positions will be preserved by all peek methods.
    /// </remarks>
    public static class BinaryReaderExtensions
    {
        /// <summary>
        ///     Peeks from a stream at the current position without moving it.
        /// </summary>
        public static int Peek([NotNull] this BinaryReader reader, byte[] buffer, int index, int count)
        {
            // Seeking support is checked first because reading or setting Position on a stream
            // that cannot seek throws, and the peek relies on both.
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);
            // The target range in the buffer is checked before anything is read, so a bad index or
            // count fails without touching the stream.
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(index), index, nameof(count), count);

            // The position is saved before the read so it can be put back afterwards. Every peek
            // in this class follows the same save, read and restore order.
            var position = reader.BaseStream.Position;
            // Near the end of the stream this can return fewer than count bytes, and it returns 0
            // when nothing remains. Callers must use the returned count rather than assume the
            // buffer was filled.
            var result = reader.Read(buffer, index, count);
            // Setting Position back undoes the read, so the next read starts at the same byte the
            // peek saw.
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="double" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static double PeekBigDouble([NotNull] this BinaryReader reader)
        {
            // The peek reads through ReadBigDouble, so the value matches what a real read at this
            // position would return.
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // With fewer than eight bytes left, the underlying BinaryReader read throws
            // EndOfStreamException. Use TryPeekBig to get false instead of an exception.
            var result = ReadBigDouble(reader);
            // Putting the saved position back is the only thing that separates this from
            // ReadBigDouble.
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int16" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static short PeekBigInt16([NotNull] this BinaryReader reader)
        {
            // Same save, read and restore pattern as PeekBigDouble, but with a two-byte read.
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs two bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadBigInt16(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int32" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static int PeekBigInt32([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs four bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadBigInt32(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="long" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static long PeekBigInt64([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs eight bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadBigInt64(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="float" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static float PeekBigSingle([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs four bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadBigSingle(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt16" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static ushort PeekBigUInt16([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs two bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadBigUInt16(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt32" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static uint PeekBigUInt32([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs four bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadBigUInt32(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt64" /> from a stream in Big-Endian order at the current position without
        ///     moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static ulong PeekBigUInt64([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs eight bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadBigUInt64(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="byte" /> from a stream at the current position without moving it.
        /// </summary>
        public static byte PeekByte([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // At the end of the stream BinaryReader.ReadByte throws EndOfStreamException rather
            // than returning a sentinel. TryPeek(out byte) avoids that.
            var result = reader.ReadByte();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="double" /> from a stream at the current position without moving it.
        /// </summary>
        public static double PeekDouble([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // The unprefixed peeks apply no conversion. BinaryReader always decodes little-endian,
            // whatever the platform byte order.
            var result = reader.ReadDouble();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int16" /> from a stream at the current position without moving it.
        /// </summary>
        public static short PeekInt16([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // No conversion happens here. The result is BinaryReader's little-endian decoding of
            // two bytes.
            var result = reader.ReadInt16();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int32" /> from a stream at the current position without moving it.
        /// </summary>
        public static int PeekInt32([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // No conversion happens here. The result is BinaryReader's little-endian decoding of
            // four bytes.
            var result = reader.ReadInt32();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="long" /> from a stream at the current position without moving it.
        /// </summary>
        public static long PeekInt64([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // No conversion happens here. The result is BinaryReader's little-endian decoding of
            // eight bytes.
            var result = reader.ReadInt64();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="double" /> from a stream in Little-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static double PeekLittleDouble([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // The little-endian peeks go through ReadLittleDouble and
            // ByteOrderConverter.FromLittle, not straight through BinaryReader, so they match the
            // ReadLittle methods exactly.
            var result = ReadLittleDouble(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int16" /> from a stream in Little-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static short PeekLittleInt16([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs two bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadLittleInt16(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int32" /> from a stream in Little-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static int PeekLittleInt32([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs four bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadLittleInt32(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="long" /> from a stream in Little-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static long PeekLittleInt64([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs eight bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadLittleInt64(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="float" /> from a stream in Little-Endian order at the current position without
        ///     moving it.
        /// </summary>
        public static float PeekLittleSingle([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs four bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadLittleSingle(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt16" /> from a stream in Little-Endian order at the current position
        ///     without
        ///     moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static ushort PeekLittleUInt16([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs two bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadLittleUInt16(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt32" /> from a stream in Little-Endian order at the current position
        ///     without
        ///     moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static uint PeekLittleUInt32([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs four bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadLittleUInt32(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt64" /> from a stream in Little-Endian order at the current position
        ///     without
        ///     moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static ulong PeekLittleUInt64([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // Needs eight bytes. With fewer, BinaryReader throws EndOfStreamException.
            var result = ReadLittleUInt64(reader);
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks an <see cref="sbyte" /> from a stream at the current position without moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static sbyte PeekSByte([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // A single byte has no byte order, so there is no Big or Little form of this peek.
            var result = reader.ReadSByte();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="float" /> from a stream at the current position without moving it.
        /// </summary>
        public static float PeekSingle([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // No conversion happens here. The result is BinaryReader's little-endian decoding of
            // four bytes.
            var result = reader.ReadSingle();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt16" /> from a stream at the current position without moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static ushort PeekUInt16([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // No conversion happens here. The result is BinaryReader's little-endian decoding of
            // two bytes.
            var result = reader.ReadUInt16();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt32" /> from a stream at the current position without moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static uint PeekUInt32([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // No conversion happens here. The result is BinaryReader's little-endian decoding of
            // four bytes.
            var result = reader.ReadUInt32();
            reader.BaseStream.Position = position;
            return result;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt64" /> from a stream at the current position without moving it.
        /// </summary>
        [CLSCompliant(false)]
        public static ulong PeekUInt64([NotNull] this BinaryReader reader)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            var position = reader.BaseStream.Position;
            // No conversion happens here. The result is BinaryReader's little-endian decoding of
            // eight bytes.
            var result = reader.ReadUInt64();
            reader.BaseStream.Position = position;
            return result;
        }

        // BIG-ENDIAN READERS

        /// <summary>
        ///     Reads the specified number of <see cref="byte" /> from a stream in Big-Endian format.
        /// </summary>
        public static byte[] ReadBigBytes([NotNull] this BinaryReader reader, [GreaterThanOrEqualTo(0)] int count)
        {
            // The count contract rejects negative values. ReadBytes returns a shorter array when
            // the stream ends early, and an empty one when count is 0, so the array passed to
            // FromBig can be shorter than count.
            return ByteOrderConverter.FromBig(reader.ReadBytes(count));
        }

        /// <summary>
        ///     Reads a <see cref="double" /> from a stream in Big-Endian format.
        /// </summary>
        public static double ReadBigDouble([NotNull] this BinaryReader reader)
        {
            // ReadDouble decodes the eight bytes as little-endian. FromBig receives that value and
            // is responsible for reinterpreting it as big-endian.
            return ByteOrderConverter.FromBig(reader.ReadDouble());
        }

        /// <summary>
        ///     Reads a <see cref="System.Int16" /> from a stream in Big-Endian format.
        /// </summary>
        public static short ReadBigInt16([NotNull] this BinaryReader reader)
        {
            // For example, the bytes 01 00 come out of ReadInt16 as 1. Read as big-endian, the
            // same bytes mean 256.
            return ByteOrderConverter.FromBig(reader.ReadInt16());
        }

        /// <summary>
        ///     Reads a <see cref="System.Int32" /> from a stream in Big-Endian format.
        /// </summary>
        public static int ReadBigInt32([NotNull] this BinaryReader reader)
        {
            // For example, the bytes 00 00 00 01 come out of ReadInt32 as 16777216. Read as
            // big-endian, they mean 1, and FromBig is what turns one into the other.
            return ByteOrderConverter.FromBig(reader.ReadInt32());
        }

        /// <summary>
        ///     Reads a <see cref="long" /> from a stream in Big-Endian format.
        /// </summary>
        public static long ReadBigInt64([NotNull] this BinaryReader reader)
        {
            // Eight bytes are consumed. With fewer available, this throws before FromBig is
            // reached.
            return ByteOrderConverter.FromBig(reader.ReadInt64());
        }

        /// <summary>
        ///     Reads a <see cref="float" /> from a stream in Big-Endian format.
        /// </summary>
        public static float ReadBigSingle([NotNull] this BinaryReader reader)
        {
            // Four bytes are consumed. With fewer available, this throws before FromBig is
            // reached.
            return ByteOrderConverter.FromBig(reader.ReadSingle());
        }

        /// <summary>
        ///     Reads a <see cref="System.UInt16" /> from a stream in Big-Endian format.
        /// </summary>
        [CLSCompliant(false)]
        public static ushort ReadBigUInt16([NotNull] this BinaryReader reader)
        {
            // Two bytes are consumed. With fewer available, this throws before FromBig is reached.
            return ByteOrderConverter.FromBig(reader.ReadUInt16());
        }

        /// <summary>
        ///     Reads a <see cref="System.UInt32" /> from a stream in Big-Endian format.
        /// </summary>
        [CLSCompliant(false)]
        public static uint ReadBigUInt32([NotNull] this BinaryReader reader)
        {
            // Four bytes are consumed. With fewer available, this throws before FromBig is
            // reached.
            return ByteOrderConverter.FromBig(reader.ReadUInt32());
        }

        /// <summary>
        ///     Reads a <see cref="System.UInt64" /> from a stream in Big-Endian format.
        /// </summary>
        [CLSCompliant(false)]
        public static ulong ReadBigUInt64([NotNull] this BinaryReader reader)
        {
            // Eight bytes are consumed. With fewer available, this throws before FromBig is
            // reached.
            return ByteOrderConverter.FromBig(reader.ReadUInt64());
        }

        // LITTLE-ENDIAN READERS

        /// <summary>
        ///     Reads a <see cref="double" /> from a stream in Little-Endian format.
        /// </summary>
        public static double ReadLittleDouble([NotNull] this BinaryReader reader)
        {
            // BinaryReader already decodes little-endian, so any adjustment for the platform is
            // left to FromLittle.
            return ByteOrderConverter.FromLittle(reader.ReadDouble());
        }

        /// <summary>
        ///     Reads a <see cref="System.Int16" /> from a stream in Little-Endian format.
        /// </summary>
        public static short ReadLittleInt16([NotNull] this BinaryReader reader)
        {
            // Two bytes are consumed. With fewer available, this throws before FromLittle is
            // reached.
            return ByteOrderConverter.FromLittle(reader.ReadInt16());
        }

        /// <summary>
        ///     Reads a <see cref="System.Int32" /> from a stream in Little-Endian format.
        /// </summary>
        public static int ReadLittleInt32([NotNull] this BinaryReader reader)
        {
            // Four bytes are consumed. With fewer available, this throws before FromLittle is
            // reached.
            return ByteOrderConverter.FromLittle(reader.ReadInt32());
        }

        /// <summary>
        ///     Reads a <see cref="long" /> from a stream in Little-Endian format.
        /// </summary>
        public static long ReadLittleInt64([NotNull] this BinaryReader reader)
        {
            // Eight bytes are consumed. With fewer available, this throws before FromLittle is
            // reached.
            return ByteOrderConverter.FromLittle(reader.ReadInt64());
        }

        /// <summary>
        ///     Reads a <see cref="float" /> from a stream in Little-Endian format.
        /// </summary>
        public static float ReadLittleSingle([NotNull] this BinaryReader reader)
        {
            // Four bytes are consumed. With fewer available, this throws before FromLittle is
            // reached.
            return ByteOrderConverter.FromLittle(reader.ReadSingle());
        }

        /// <summary>
        ///     Reads a <see cref="System.UInt16" /> from a stream in Little-Endian format.
        /// </summary>
        [CLSCompliant(false)]
        public static ushort ReadLittleUInt16([NotNull] this BinaryReader reader)
        {
            // Two bytes are consumed. With fewer available, this throws before FromLittle is
            // reached.
            return ByteOrderConverter.FromLittle(reader.ReadUInt16());
        }

        /// <summary>
        ///     Reads a <see cref="System.UInt32" /> from a stream in Little-Endian format.
        /// </summary>
        [CLSCompliant(false)]
        public static uint ReadLittleUInt32([NotNull] this BinaryReader reader)
        {
            // Four bytes are consumed. With fewer available, this throws before FromLittle is
            // reached.
            return ByteOrderConverter.FromLittle(reader.ReadUInt32());
        }

        /// <summary>
        ///     Reads a <see cref="System.UInt64" /> from a stream in Little-Endian format.
        /// </summary>
        [CLSCompliant(false)]
        public static ulong ReadLittleUInt64([NotNull] this BinaryReader reader)
        {
            // Eight bytes are consumed. With fewer available, this throws before FromLittle is
            // reached.
            return ByteOrderConverter.FromLittle(reader.ReadUInt64());
        }

        // NUMERIC PEEKERS

        /// <summary>
        ///     Peeks a <see cref="long" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeek([NotNull] this BinaryReader reader, out long value)
        {
            // The seek check comes before the length check, so a non-seekable stream still throws
            // here instead of returning false.
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // Checking the remaining length first lets the peek below run without hitting end of
            // stream. For example, with six bytes left and sizeof(long) equal to 8, this returns
            // false.
            if (reader.BaseStream.Remaining() >= sizeof(long))
            {
                // The check above has already confirmed the length, so this peek should not reach
                // end of stream.
                value = reader.PeekInt64();
                return true;
            }

            // An out parameter must be assigned on every path. Zero is also a valid value read
            // from a stream, so callers must rely on the return value and not on value being 0.
            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt64" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeek([NotNull] this BinaryReader reader, out ulong value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(ulong) is 8, the same width PeekUInt64 reads.
            if (reader.BaseStream.Remaining() >= sizeof(ulong))
            {
                value = reader.PeekUInt64();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt16" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeek([NotNull] this BinaryReader reader, out ushort value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(ushort) is 2. A stream with exactly one byte left returns false.
            if (reader.BaseStream.Remaining() >= sizeof(ushort))
            {
                value = reader.PeekUInt16();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int16" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeek([NotNull] this BinaryReader reader, out short value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(short) is 2, the same width PeekInt16 reads.
            if (reader.BaseStream.Remaining() >= sizeof(short))
            {
                value = reader.PeekInt16();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt32" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeek([NotNull] this BinaryReader reader, out uint value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(uint) is 4, the same width PeekUInt32 reads.
            if (reader.BaseStream.Remaining() >= sizeof(uint))
            {
                value = reader.PeekUInt32();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="byte" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeek([NotNull] this BinaryReader reader, out byte value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(byte) is 1, so this fails only when no bytes remain at all.
            if (reader.BaseStream.Remaining() >= sizeof(byte))
            {
                value = reader.PeekByte();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks an <see cref="sbyte" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeek([NotNull] this BinaryReader reader, out sbyte value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(sbyte) is 1, so this fails only when no bytes remain at all.
            if (reader.BaseStream.Remaining() >= sizeof(sbyte))
            {
                value = reader.PeekSByte();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="double" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeek([NotNull] this BinaryReader reader, out double value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(double) is 8, the same width PeekDouble reads.
            if (reader.BaseStream.Remaining() >= sizeof(double))
            {
                value = reader.PeekDouble();
                return true;
            }

            // The literal 0 converts to 0.0 here.
            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="float" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeek([NotNull] this BinaryReader reader, out float value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(float) is 4, the same width PeekSingle reads.
            if (reader.BaseStream.Remaining() >= sizeof(float))
            {
                value = reader.PeekSingle();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int32" /> from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeek([NotNull] this BinaryReader reader, out int value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(int) is 4, the same width PeekInt32 reads.
            if (reader.BaseStream.Remaining() >= sizeof(int))
            {
                value = reader.PeekInt32();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="long" /> using Big-Endian format from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out long value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // The byte order does not change the width, so the big-endian Try methods use the same
            // sizeof checks as the unprefixed ones.
            if (reader.BaseStream.Remaining() >= sizeof(long))
            {
                // This reaches ReadBigInt64 through PeekBigInt64, so the value and its conversion
                // match a real big-endian read.
                value = reader.PeekBigInt64();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt64" /> using Big-Endian format from a stream at the current position without
        ///     moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out ulong value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(ulong) is 8, the same width PeekBigUInt64 reads.
            if (reader.BaseStream.Remaining() >= sizeof(ulong))
            {
                value = reader.PeekBigUInt64();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt16" /> using Big-Endian format from a stream at the current position without moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out ushort value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(ushort) is 2, the same width PeekBigUInt16 reads.
            if (reader.BaseStream.Remaining() >= sizeof(ushort))
            {
                value = reader.PeekBigUInt16();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int16" /> using Big-Endian format from a stream at the current position without moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out short value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(short) is 2, the same width PeekBigInt16 reads.
            if (reader.BaseStream.Remaining() >= sizeof(short))
            {
                value = reader.PeekBigInt16();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt32" /> using Big-Endian format from a stream at the current position without moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out uint value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(uint) is 4, the same width PeekBigUInt32 reads.
            if (reader.BaseStream.Remaining() >= sizeof(uint))
            {
                value = reader.PeekBigUInt32();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="double" /> using Big-Endian format from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out double value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(double) is 8, the same width PeekBigDouble reads.
            if (reader.BaseStream.Remaining() >= sizeof(double))
            {
                value = reader.PeekBigDouble();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="float" /> using Big-Endian format from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out float value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(float) is 4, the same width PeekBigSingle reads.
            if (reader.BaseStream.Remaining() >= sizeof(float))
            {
                value = reader.PeekBigSingle();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int32" /> using Big-Endian format from a stream at the current position without moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekBig([NotNull] this BinaryReader reader, out int value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(int) is 4, the same width PeekBigInt32 reads.
            if (reader.BaseStream.Remaining() >= sizeof(int))
            {
                value = reader.PeekBigInt32();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="long" /> using Little-Endian format from a stream at the current position without moving it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out long value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // The little-endian Try methods use the same width checks and differ only in the peek
            // they call.
            if (reader.BaseStream.Remaining() >= sizeof(long))
            {
                value = reader.PeekLittleInt64();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt64" /> using Little-Endian format from a stream at the current position without
        ///     moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out ulong value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(ulong) is 8, the same width PeekLittleUInt64 reads.
            if (reader.BaseStream.Remaining() >= sizeof(ulong))
            {
                value = reader.PeekLittleUInt64();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt16" /> using Little-Endian format from a stream at the current position without
        ///     moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out ushort value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(ushort) is 2, the same width PeekLittleUInt16 reads.
            if (reader.BaseStream.Remaining() >= sizeof(ushort))
            {
                value = reader.PeekLittleUInt16();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int16" /> using Little-Endian format from a stream at the current position without
        ///     moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out short value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(short) is 2, the same width PeekLittleInt16 reads.
            if (reader.BaseStream.Remaining() >= sizeof(short))
            {
                value = reader.PeekLittleInt16();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.UInt32" /> using Little-Endian format from a stream at the current position without
        ///     moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        [CLSCompliant(false)]
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out uint value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(uint) is 4, the same width PeekLittleUInt32 reads.
            if (reader.BaseStream.Remaining() >= sizeof(uint))
            {
                value = reader.PeekLittleUInt32();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="double" /> using Little-Endian format from a stream at the current position without moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out double value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(double) is 8, the same width PeekLittleDouble reads.
            if (reader.BaseStream.Remaining() >= sizeof(double))
            {
                value = reader.PeekLittleDouble();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="float" /> using Little-Endian format from a stream at the current position without moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out float value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(float) is 4, the same width PeekLittleSingle reads.
            if (reader.BaseStream.Remaining() >= sizeof(float))
            {
                value = reader.PeekLittleSingle();
                return true;
            }

            value = 0;
            return false;
        }

        /// <summary>
        ///     Peeks a <see cref="System.Int32" /> using Little-Endian format from a stream at the current position without
        ///     moving
        ///     it.
        /// </summary>
        /// <param name="reader">Reader to peek from.</param>
        /// <param name="value">Value from the stream, 0 if not enough data.</param>
        /// <returns>
        ///     <see langword="true" /> if successful. <see langword="false" /> if not enough data.
        /// </returns>
        public static bool TryPeekLittle([NotNull] this BinaryReader reader, out int value)
        {
            Validate.Argument.CanSeek("reader.BaseStream", reader.BaseStream);

            // sizeof(int) is 4, the same width PeekLittleInt32 reads.
            if (reader.BaseStream.Remaining() >= sizeof(int))
            {
                value = reader.PeekLittleInt32();
                return true;
            }

            value = 0;
            return false;
        }
    }
}
