/*
 * Holds an immutable run of bytes as a view made of a backing array, a start offset and Length,
 * and several instances may share one backing array. Range, Skip and Take, and the constructors
 * that read from this class's own nested stream and reader, point into the existing array instead
 * of allocating. Concat always builds a new array. The nested BytesStream and BytesReader expose a
 * view as a MemoryStream or BinaryReader, so that a later read through them can be recognized and
 * turned into a slice. Indexing, typed getters, string decoding, copying and writing all add
 * _offset to view-relative positions.
 */
using SolteLio.IO;
using static Validate;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Buffer = System.Buffer;
using Exception = System.Exception;

namespace SolteLio
{
    /// <summary>
    /// Every member reads only the range from _offset to _offset + Length of _bytes, so bytes
    /// outside that range that belong to a sharing instance are never seen.
    /// </summary>
    public sealed class Bytes : IBinary, IEnumerable<byte>, IComparableEx<Bytes>, IComparable<Bytes>, IEquatableEx<Bytes>, IEquatable<Bytes>
    {
        /// <summary>
        /// Set once in the static constructor to a zero-length instance.
        /// </summary>
        public static readonly Bytes Empty;

        #region Operations

        /// <summary>
        /// A null left operand yields the right operand itself, with no new array; otherwise the
        /// result is a new instance holding left's bytes followed by right's.
        /// </summary>
        public static Bytes operator +(Bytes left, Bytes right)
        {
            if (left == null)
                return right;
            if (right == null)
                return null;
            return left.Concat(right);
        }

        /// <summary>
        /// With a null left, the array alone becomes the result through the public params
        /// constructor.
        /// </summary>
        public static Bytes operator +(Bytes left, byte[] right)
        {
            if (left == null)
                return new Bytes(right);
            if (right == null)
                return null;
            return left.Concat(right);
        }

        /// <summary>
        /// With a null left, the result is a one-byte instance built by the fill constructor.
        /// </summary>
        public static Bytes operator +(Bytes left, byte right)
        {
            if (left == null)
                return new Bytes(right, 1);
            return left.Concat(right);
        }

        /// <summary>
        /// With a null left, the result holds only the segment's bytes.
        /// </summary>
        public static Bytes operator +(Bytes left, ArraySegment<byte> right)
        {
            if (left == null)
                return new Bytes(right);
            return left.Concat(right);
        }

        /// <summary>
        /// Equality, hashing and ordering are routed through the Equatable and Comparable helpers,
        /// which receive the two operands; the per-byte rules are in EqualsMembers and
        /// CompareMembersTo.
        /// </summary>
        public static bool operator ==(Bytes left, Bytes right)
        {
            return Equatable.Equals<Bytes>(left, right);
        }

        public static bool operator >(Bytes left, Bytes right)
        {
            return Comparable.GreaterThan<Bytes>(left, right);
        }

        /// <summary>
        /// Defined as the negation of less-than, so it stays consistent with the helper's ordering.
        /// </summary>
        public static bool operator >=(Bytes left, Bytes right)
        {
            return !(left < right);
        }

        public static bool operator !=(Bytes left, Bytes right)
        {
            return !(left == right);
        }

        public static bool operator <(Bytes left, Bytes right)
        {
            return Comparable.LessThan<Bytes>(left, right);
        }

        /// <summary>
        /// Defined as the negation of greater-than.
        /// </summary>
        public static bool operator <=(Bytes left, Bytes right)
        {
            return !(left > right);
        }

        #endregion Operations

        #region Static

        /// <summary>
        /// Enumerates values twice, first to size the buffer and then to copy, so a lazy sequence
        /// must yield the same items both times. For lengths 2 and 3, the buffer holds 5 bytes, and
        /// the second item is written starting at index 2.
        /// </summary>
        public static Bytes Concat([NotNull] IEnumerable<Bytes> values)
        {
            var buffer = new byte[values.Sum(x => x.Length)];
            var destination = 0;
            foreach (var x in values)
            {
                x.CopyTo(buffer, destination);
                destination += x.Length;
            }
            // The buffer is new and local, so it becomes the backing array directly without the
            // copy flag.
            return new Bytes(buffer, false);
        }

        public static Bytes Concat(params Bytes[] values)
        {
            return Concat((IEnumerable<Bytes>)values);
        }

        /// <summary>
        /// The GetBytes overloads use BitConverter, so multi-byte values come out in the platform's
        /// byte order, the same order the Get* readers below expect.
        /// </summary>
        public static Bytes GetBytes(float value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        public static Bytes GetBytes(double value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        public static Bytes GetBytes(char value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        public static Bytes GetBytes(bool value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        [CLSCompliant(false)]
        public static Bytes GetBytes(uint value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        [CLSCompliant(false)]
        public static Bytes GetBytes(ushort value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        [CLSCompliant(false)]
        public static Bytes GetBytes(ulong value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        public static Bytes GetBytes(int value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        public static Bytes GetBytes(short value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        public static Bytes GetBytes(byte value)
        {
            return new Bytes(new[] { value }, false);
        }

        public static Bytes GetBytes(long value)
        {
            return new Bytes(BitConverter.GetBytes(value), false);
        }

        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian; this call writes no byte order mark.
        /// </summary>
        public static Bytes GetUtf16Bytes(string value)
        {
            return new Bytes(Encoding.Unicode.GetBytes(value), false);
        }

        public static Bytes GetUtf8Bytes(string value)
        {
            return new Bytes(Encoding.UTF8.GetBytes(value), false);
        }

        /// <summary>
        /// The static Read overloads only forward to the matching constructors, so a source of this
        /// class's own stream or reader types ends up as a slice there.
        /// </summary>
        public static Bytes Read(BinaryReader source, int count)
        {
            return new Bytes(source, count);
        }

        public static Bytes Read(BytesMemoryStream source, bool allowDetach)
        {
            return new Bytes(source, allowDetach);
        }

        public static Bytes Read(MemoryStream source)
        {
            return new Bytes(source);
        }

        public static Bytes Read(Stream source, int count)
        {
            return new Bytes(source, count);
        }

        #endregion Static

        #region Bytes

        /// <summary>
        /// Allocates count bytes and sets each one to value; a count of 0 gives an empty instance.
        /// </summary>
        public Bytes(byte value, [GreaterThanOrEqualTo(0)] int count)
        {
            _bytes = new byte[count];
            Length = _bytes.Length;
            BufferEx.Fill(_bytes, value);
        }

        public Bytes(ArraySegment<byte> source)
        {
            _bytes = source.ToArray(true);
            Length = _bytes.Length;
        }

        public Bytes([NotNull] params byte[] buffer)
        {
            _bytes = buffer.Copy();
            Length = _bytes.Length;
        }

        public Bytes([NotNull] BytesBuilder builder)
        {
            _bytes = builder.ToArray();
            Length = _bytes.Length;
        }

        /// <summary>
        /// With copy false the caller's array becomes the backing storage as it stands, so only
        /// arrays that nothing else will change are passed here, such as the freshly built results
        /// of GetBytes and Concat.
        /// </summary>
        private Bytes([NotNull] byte[] buffer, bool copy)
        {
            _bytes = copy ? buffer.Copy() : buffer;
            Length = _bytes.Length;
        }

        /// <summary>
        /// Length comes from count rather than from the array, and the bounds are validated by the
        /// ArraySegment constructor.
        /// </summary>
        public Bytes([NotNull] byte[] buffer, int offset, int count)
        {
            _bytes = new ArraySegment<byte>(buffer, offset, count).ToArray(true);
            Length = count;
        }

        /// <summary>
        /// Builds a slice that shares source's backing array. The bounds check runs against the
        /// whole backing array at the absolute offset, so Range, Skip and Take check the view's own
        /// bounds before calling this. For example, a view at offset 4 with offset 2 and count 3
        /// becomes _offset 6, Length 3.
        /// </summary>
        public Bytes([NotNull] Bytes source, int offset, int count)
        {
            Argument.IsWithinBuffer(nameof(source), source._bytes, nameof(offset), source._offset + offset, nameof(count), count);
            _bytes = source._bytes;
            _offset = source._offset + offset;
            Length = count;
        }

        /// <summary>
        /// Reads count bytes from unmanaged memory at source into a new array; a zero pointer is
        /// rejected first.
        /// </summary>
        public Bytes(IntPtr source, [GreaterThanOrEqualTo(0)] int count)
        {
            Argument.IsNotEqualTo(nameof(source), source, IntPtr.Zero);
            _bytes = new byte[count];
            Marshal.Copy(source, _bytes, 0, count);
            Length = count;
        }

        /// <summary>
        /// For this class's own BytesStream the result is a slice of the stream's view that starts
        /// at the current Position. MemoryStream positions are relative to the origin it was
        /// created with, which is why the view's _offset is added. For example, with a view at
        /// offset 10 of length 20, Position 5 and count 100, the slice gets _offset 15 and Length
        /// 15, and Position moves to 20.
        /// </summary>
        public Bytes([NotNull] Stream source, [GreaterThanOrEqualTo(0)] int count)
        {
            if (source is BytesStream bytesStream)
            {
                var bytes = bytesStream.Bytes;
                _bytes = bytes._bytes;
                _offset = bytes._offset + (int)bytesStream.Position;
                Length = Math.Min((int)bytesStream.Remaining(), count);
                bytesStream.Position += Length;
            }
            else
            {
                // For other streams the allocation is capped by the remaining length, so a request
                // larger than the stream does not allocate unused bytes.
                _bytes = new byte[Math.Min(source.Remaining(), (long)count)];
                Length = _bytes.Length;
                source.Read(_bytes);
            }
        }

        /// <summary>
        /// A BytesStream yields a slice of its whole view, whatever its Position; other memory
        /// streams are read through ToArray regardless of their position.
        /// </summary>
        public Bytes([NotNull] MemoryStream source)
        {
            if (source is BytesStream bytesStream)
            {
                var bytes = bytesStream.Bytes;
                _bytes = bytes._bytes;
                _offset = bytes._offset;
                Length = bytes.Length;
            }
            else if (source is BytesMemoryStream bytesMemoryStream)
            {
                _bytes = bytesMemoryStream.ToArray();
                Length = _bytes.Length;
            }
            else
            {
                _bytes = source.ToArray().Copy();
                Length = _bytes.Length;
            }
        }

        /// <summary>
        /// When detaching is allowed and possible, the stream's segment becomes this instance's
        /// storage, keeping its offset and count; otherwise the contents are taken through ToArray.
        /// </summary>
        public Bytes([NotNull] BytesMemoryStream source, bool allowDetach)
        {
            if (allowDetach == true && source.CanDetach == true)
            {
                var bytes = source.Detach();
                _bytes = bytes.Array;
                _offset = bytes.Offset;
                Length = bytes.Count;
            }
            else
            {
                _bytes = source.ToArray();
                Length = _bytes.Length;
            }
        }

        /// <summary>
        /// A BytesReader is turned into a slice of its underlying BytesStream, in the same way as
        /// the Stream constructor, and the stream position advances by the length taken. Either
        /// branch may return fewer than count bytes when the source has less left.
        /// </summary>
        public Bytes([NotNull] BinaryReader source, [GreaterThanOrEqualTo(0)] int count)
        {
            if (source is BytesReader bytesReader)
            {
                var bytesStream = bytesReader.BytesStream;
                var bytes = bytesStream.Bytes;
                _bytes = bytes._bytes;
                _offset = bytes._offset + (int)bytesStream.Position;
                Length = Math.Min((int)bytesStream.Remaining(), count);
                bytesStream.Position += Length;
            }
            else if (source is BytesBinaryReader bytesBinaryReader)
            {
                _bytes = bytesBinaryReader.ReadBytes(count);
                Length = _bytes.Length;
            }
            else
            {
                _bytes = source.ReadBytes(count).Copy();
                Length = _bytes.Length;
            }
        }

        #endregion Bytes

        #region Bytes - Fields

        /// <summary>
        /// The backing array, possibly shared with other instances; it is never written to after
        /// construction.
        /// </summary>
        private readonly byte[] _bytes;
        /// <summary>
        /// Start of this view inside _bytes; stays 0 for instances that own their array outright.
        /// </summary>
        private readonly int _offset;

        #endregion Bytes - Fields

        #region Bytes - Properties

        public byte this[[GreaterThanOrEqualTo(0)] int index]
        {
            get
            {
                // Only the upper bound is checked here, because the attribute covers the lower
                // bound; the index is then shifted by _offset.
                Argument.IsLessThan(nameof(index), index, Length);
                return _bytes[_offset + index];
            }
        }

        #endregion Bytes - Properties

        #region Bytes - Methods

        public Bytes Concat([NotNull] byte[] value)
        {
            var result = new byte[Length + value.Length];
            // Copies only this view's range, so bytes of a shared backing array outside it are not
            // carried into the result.
            Buffer.BlockCopy(_bytes, _offset, result, 0, Length);
            Buffer.BlockCopy(value, 0, result, Length, value.Length);
            return new Bytes(result, false);
        }

        public Bytes Concat(byte value)
        {
            var result = new byte[Length + 1];
            Buffer.BlockCopy(_bytes, _offset, result, 0, Length);
            result[Length] = value;
            return new Bytes(result, false);
        }

        public Bytes Concat([NotNull] Bytes value)
        {
            var result = new byte[Length + value.Length];
            Buffer.BlockCopy(_bytes, _offset, result, 0, Length);
            // The other operand copies its own view range into result, starting at this view's
            // Length.
            value.CopyTo(result, Length);
            return new Bytes(result, false);
        }

        public Bytes Concat(byte[] value, int offset, int count)
        {
            Argument.IsWithinBuffer(nameof(value), value, nameof(offset), offset, nameof(count), count);
            var result = new byte[Length + count];
            Buffer.BlockCopy(_bytes, _offset, result, 0, Length);
            Buffer.BlockCopy(value, offset, result, Length, count);
            return new Bytes(result);
        }

        public Bytes Concat(ArraySegment<byte> value)
        {
            var result = new byte[Length + value.Count];
            Buffer.BlockCopy(_bytes, _offset, result, 0, Length);
            Buffer.BlockCopy(value.Array, value.Offset, result, Length, value.Count);
            return new Bytes(result);
        }

        /// <summary>
        /// These overloads default sourceOffset to 0 and count to Length, or to Length minus
        /// sourceOffset, and all end in the four-argument IntPtr version.
        /// </summary>
        public void CopyTo(IntPtr destination)
        {
            CopyTo(0, destination, 0, Length);
        }

        public void CopyTo(IntPtr destination, int destinationOffset)
        {
            CopyTo(0, destination, destinationOffset, Length);
        }

        public void CopyTo(IntPtr destination, int destinationOffset, int count)
        {
            CopyTo(0, destination, destinationOffset, count);
        }

        public void CopyTo(int sourceOffset, IntPtr destination)
        {
            CopyTo(sourceOffset, destination, 0, Length - sourceOffset);
        }

        public void CopyTo(int sourceOffset, IntPtr destination, int destinationOffset)
        {
            CopyTo(sourceOffset, destination, destinationOffset, Length - sourceOffset);
        }

        public void CopyTo(
            [GreaterThanOrEqualTo(0)] int sourceOffset,
            IntPtr destination,
            int destinationOffset,
            [GreaterThanOrEqualTo(0)] int count)
        {
            Argument.IsNotEqualTo(nameof(destination), destination, IntPtr.Zero);
            Argument.IsLessThanOrEqualTo(nameof(sourceOffset) + " + " + nameof(count), sourceOffset + count, Length);
            // destinationOffset is added to the pointer as a byte offset before Marshal.Copy.
            Marshal.Copy(_bytes, _offset + sourceOffset, destination + destinationOffset, count);
        }

        /// <summary>
        /// The byte-array overloads default in the same way and end in the four-argument array
        /// version, which checks both the destination range and the source range.
        /// </summary>
        public void CopyTo(byte[] destination)
        {
            CopyTo(0, destination, 0, Length);
        }

        public void CopyTo(byte[] destination, int destinationOffset)
        {
            CopyTo(0, destination, destinationOffset, Length);
        }

        public void CopyTo(byte[] destination, int destinationOffset, int count)
        {
            CopyTo(0, destination, destinationOffset, count);
        }

        public void CopyTo(int sourceOffset, byte[] destination)
        {
            CopyTo(sourceOffset, destination, 0, Length - sourceOffset);
        }

        public void CopyTo(
            int sourceOffset,
            byte[] destination,
            int destinationOffset)
        {
            CopyTo(sourceOffset, destination, destinationOffset, Length - sourceOffset);
        }

        public void CopyTo(
            [GreaterThanOrEqualTo(0)] int sourceOffset,
            byte[] destination,
            int destinationOffset,
            [GreaterThanOrEqualTo(0)] int count)
        {
            Argument.IsWithinBuffer(nameof(destination), destination, nameof(destinationOffset), destinationOffset, nameof(count), count);
            Argument.IsLessThanOrEqualTo(nameof(sourceOffset) + " + " + nameof(count), sourceOffset + count, Length);
            Buffer.BlockCopy(_bytes, _offset + sourceOffset, destination, destinationOffset, count);
        }

        public BinaryReader CreateReader()
        {
            // Wraps this view in a BytesStream and then in a BytesReader, so that passing the
            // reader back to the BinaryReader constructor produces a slice rather than a copy.
            return Guard.New(() => new BytesStream(this)).Get(x => new BytesReader(x));
        }

        public Stream CreateStream()
        {
            // The returned stream is not writable, so it cannot change the shared backing array.
            return new BytesStream(this);
        }

        public override bool Equals(object obj)
        {
            return Equatable.Equals<Bytes>(this, obj);
        }

        public char GetChar(int offset)
        {
            // The typed getters require offset to leave room for the value's size inside the view
            // (2 bytes here) and decode in BitConverter's platform byte order.
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 2);
            return BitConverter.ToChar(_bytes, _offset + offset);
        }

        public double GetDouble(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 8);
            return BitConverter.ToDouble(_bytes, _offset + offset);
        }

        public override int GetHashCode()
        {
            var hash = 0;
            // Hashes only the view's bytes, so equal contents at different offsets or in different
            // backing arrays hash alike. For bytes [1, 2]: 0 * 397 ^ 1 gives 1, then 1 * 397 ^ 2
            // gives 399.
            for (var index = _offset; index < _offset + Length; index++)
            {
                hash = (hash * 397) ^ _bytes[index].GetHashCode();
            }
            return hash;
        }

        public short GetInt16(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 2);
            return BitConverter.ToInt16(_bytes, _offset + offset);
        }

        public int GetInt32(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 4);
            return BitConverter.ToInt32(_bytes, _offset + offset);
        }

        public long GetInt64(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 8);
            return BitConverter.ToInt64(_bytes, _offset + offset);
        }

        /// <summary>
        /// Used by GetEnumerator when the view covers only part of the backing array.
        /// </summary>
        private IEnumerator<byte> GetSegmentEnumerator()
        {
            for (var index = _offset; index < _offset + Length; index++)
            {
                yield return _bytes[index];
            }
        }

        public float GetSingle(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 4);
            return BitConverter.ToSingle(_bytes, _offset + offset);
        }

        [CLSCompliant(false)]
        public ushort GetUInt16(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 2);
            return BitConverter.ToUInt16(_bytes, _offset + offset);
        }

        [CLSCompliant(false)]
        public uint GetUInt32(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 4);
            return BitConverter.ToUInt32(_bytes, _offset + offset);
        }

        [CLSCompliant(false)]
        public ulong GetUInt64(int offset)
        {
            Argument.IsLessThanOrEqualTo(nameof(offset), offset, Length - 8);
            return BitConverter.ToUInt64(_bytes, _offset + offset);
        }

        /// <summary>
        /// The string getters decode the view range with the stated encoding; the overloads with
        /// offset and count treat offset as relative to the view.
        /// </summary>
        public string GetUtf16String()
        {
            return Encoding.Unicode.GetString(_bytes, _offset, Length);
        }

        public string GetUtf16String(int offset, int count)
        {
            return Encoding.Unicode.GetString(_bytes, _offset + offset, count);
        }

        public string GetUtf8String()
        {
            return Encoding.UTF8.GetString(_bytes, _offset, Length);
        }

        public string GetUtf8String(int offset, int count)
        {
            return Encoding.UTF8.GetString(_bytes, _offset + offset, count);
        }

        public Bytes Range(int offset, int count)
        {
            // offset may equal Length and count may be 0, which gives an empty slice at the end.
            Argument.IsInsideInclusiveBounds(nameof(offset), offset, 0, Length);
            Argument.IsInsideInclusiveBounds(nameof(count), count, 0, Length - offset);
            return new Bytes(this, offset, count);
        }

        public Bytes Skip(int count)
        {
            Argument.IsInsideInclusiveBounds(nameof(count), count, 0, Length);
            // Returns the slice after the first count bytes; Skip(Length) gives an empty slice.
            return new Bytes(this, count, Length - count);
        }

        public Bytes Take(int count)
        {
            Argument.IsInsideInclusiveBounds(nameof(count), count, 0, Length);
            return new Bytes(this, 0, count);
        }

        public byte[] ToArray()
        {
            // Builds the array from the view range only, not from the whole backing array.
            return new ArraySegment<byte>(_bytes, _offset, Length).ToArray(true);
        }

        public byte[] ToArray(int offset, int count)
        {
            Argument.IsLessThanOrEqualTo(nameof(count), count, Length);
            return new ArraySegment<byte>(_bytes, _offset + offset, count).ToArray(true);
        }

        public byte[] ToArray(int count)
        {
            Argument.IsLessThanOrEqualTo(nameof(count), count, Length);
            return new ArraySegment<byte>(_bytes, _offset, count).ToArray(true);
        }

        public void Write([NotNull] MemoryStream stream)
        {
            // A BytesMemoryStream receives the view range straight from the backing array, while
            // any other stream is given the array produced by ToArray.
            if (stream is BytesMemoryStream bytesStream)
            {
                stream.Write(_bytes, _offset, Length);
            }
            else
            {
                stream.Write(ToArray());
            }
        }

        public void Write([NotNull] BinaryWriter writer)
        {
            // Same split as the stream overload: BytesBinaryWriter gets the backing range, other
            // writers get the ToArray result.
            if (writer is BytesBinaryWriter bytesBinaryWriter)
            {
                writer.Write(_bytes, _offset, Length);
            }
            else
            {
                writer.Write(ToArray());
            }
        }

        #endregion Bytes - Methods

        #region Bytes - Inner Types

        /// <summary>
        /// Keeps a typed reference to its BytesStream so that the BinaryReader constructor can
        /// reach the view and its position without casting BaseStream.
        /// </summary>
        private class BytesReader : BinaryReader
        {
            #region Constructors

            /// <summary>
            /// UTF-8 is the encoding the reader uses for its character and string reads.
            /// </summary>
            public BytesReader(BytesStream input) : base(input, Encoding.UTF8)
            {
                BytesStream = input;
            }

            #endregion Constructors

            #region Properties

            public BytesStream BytesStream { get; }

            #endregion Properties
        }

        /// <summary>
        /// A MemoryStream over exactly this view's range. It is created non-writable and not
        /// publicly visible, so the shared array cannot be modified through it and GetBuffer is
        /// unavailable.
        /// </summary>
        private class BytesStream : MemoryStream
        {
            #region Constructors

            public BytesStream(Bytes bytes) : base(bytes._bytes, bytes._offset, bytes.Length, false, false)
            {
                Bytes = bytes;
            }

            #endregion Constructors

            #region Properties

            /// <summary>
            /// The view the stream was created from, read by the stream and reader constructors to
            /// take slices.
            /// </summary>
            public Bytes Bytes { get; }

            #endregion Properties
        }

        #endregion Bytes - Inner Types

        #region IBinary

        /// <summary>
        /// Number of bytes in the view, not the size of the backing array.
        /// </summary>
        public int Length { get; }

        #endregion IBinary

        #region IComparable<Bytes>

        public int CompareTo(Bytes other)
        {
            return Comparable.CompareTo<Bytes>(this, other);
        }

        /// <summary>
        /// Orders by length first and compares contents only when the lengths are equal, so [9, 9]
        /// sorts before [0, 0, 0]. With equal lengths the first differing byte decides, compared as
        /// unsigned values: for [1, 5] against [1, 3], index 1 returns 1.
        /// </summary>
        public int CompareMembersTo([NotNull] Bytes other)
        {
            if (Length > other.Length)
                return 1;
            if (Length < other.Length)
                return -1;
            for (var index = 0; index < Length; index++)
            {
                if (this[index] != other[index])
                {
                    if (this[index] <= other[index])
                        return -1;
                    return 1;
                }
            }
            return 0;
        }

        #endregion IComparable<Bytes>

        #region IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public IEnumerator<byte> GetEnumerator()
        {
            // When the view covers the whole backing array, the array's own enumerator is used;
            // otherwise the iterator walks only the view range.
            return _offset == 0 && _bytes.Length == Length ? ((IEnumerable<byte>)_bytes).GetEnumerator() : GetSegmentEnumerator();
        }

        #endregion IEnumerable

        #region IEquatable<Bytes>

        public bool Equals(Bytes other)
        {
            return Equatable.Equals<Bytes>(this, other);
        }

        public bool EqualsMembers([NotNull] Bytes other)
        {
            // Equal exactly when CompareMembersTo finds the same length and the same bytes.
            return CompareMembersTo(other) == 0;
        }

        #endregion IEquatable<Bytes>

        #region Constructors

        static Bytes()
        {
            // Built through the public params constructor from a zero-length array.
            Empty = new Bytes(Array.Empty<byte>());
        }

        #endregion Constructors
    }
}
