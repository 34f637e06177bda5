using System;
using PostSharp.Patterns.Contracts;
namespace SolteLio
{
    /// <summary>
    /// Every conversion reduces to two cases: the requested order matches the machine's order
    /// (BitConverter.IsLittleEndian) and the value is returned as is, or it differs and the bytes
    /// are reversed. Reversing is its own inverse, so FromBig and ToBig do the same work, as do
    /// FromLittle and ToLittle. The From and To names only say which side holds the machine order.
    /// </summary>
    public static class ByteOrderConverter
    {
        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        public static short ConvertFrom(short value, ByteOrder order)
        {
            // Any ByteOrder value other than LittleEndian and BigEndian falls to the default
            // branch and is returned unchanged. This includes a number cast to the enum that has
            // no named member. The other scalar ConvertFrom and ConvertTo overloads follow the
            // same rule.
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        public static byte[] ConvertFrom(byte[] value, ByteOrder order)
        {
            // The result may be the caller's own array or a new one. The default branch, and
            // FromLittle on a little-endian machine, return the same instance. FromBig there
            // returns a reversed copy. Callers that write to the result must not rely on either
            // case.
            switch(order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        [CLSCompliant(false)]
        public static ushort ConvertFrom(ushort value, ByteOrder order)
        {
            switch(order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        public static int ConvertFrom(int value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        [CLSCompliant(false)]
        public static uint ConvertFrom(uint value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        public static long ConvertFrom(long value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        [CLSCompliant(false)]
        public static ulong ConvertFrom(ulong value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        public static float ConvertFrom(float value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> from the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert from.</param>
        public static double ConvertFrom(double value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return FromLittle(value);
                case ByteOrder.BigEndian:
                    return FromBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        public static byte[] ConvertTo(byte[] value, ByteOrder order)
        {
            // Same aliasing rule as ConvertFrom(byte[]). ToLittle on a little-endian machine
            // returns the input instance. ToBig there returns a new reversed array.
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        public static short ConvertTo(short value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        [CLSCompliant(false)]
        public static ushort ConvertTo(ushort value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        public static int ConvertTo(int value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        [CLSCompliant(false)]
        public static uint ConvertTo(uint value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        public static long ConvertTo(long value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        [CLSCompliant(false)]
        public static ulong ConvertTo(ulong value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        public static float ConvertTo(float value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the byte order of the supplied <paramref name="value"/> to the given <see cref="ByteOrder"/>.
        /// </summary>
        /// <param name="value">The unconverted value.</param>
        /// <param name="order">byte-order to convert to.</param>
        public static double ConvertTo(double value, ByteOrder order)
        {
            switch (order)
            {
                case ByteOrder.LittleEndian:
                    return ToLittle(value);
                case ByteOrder.BigEndian:
                    return ToBig(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        public static short FromBig(short value)
        {
            // On a big-endian machine the bytes are already in machine order. Every FromBig
            // overload shares this pattern.
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        [CLSCompliant(false)]
        public static ushort FromBig(ushort value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        public static int FromBig(int value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        [CLSCompliant(false)]
        public static uint FromBig(uint value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        public static long FromBig(long value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        [CLSCompliant(false)]
        public static ulong FromBig(ulong value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        public static float FromBig(float value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        public static double FromBig(double value)
        {
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the byte array <paramref name="value"/> from big endian to the machine's byte order.
        /// </summary>
        public static byte[] FromBig(byte[] value)
        {
            // The whole array is reversed as one value. An array holding several multi-byte fields
            // also has the fields' order reversed. For example, two big-endian shorts
            // {0x00,0x01,0x00,0x02} become {0x02,0x00,0x01,0x00}, which reads as 2 then 1. Pass
            // one field at a time.
            if (!BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        public static short FromLittle(short value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        [CLSCompliant(false)]
        public static ushort FromLittle(ushort value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        public static int FromLittle(int value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the byte array <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        public static byte[] FromLittle(byte[] value)
        {
            // On a little-endian machine this returns the same array instance, not a copy.
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        [CLSCompliant(false)]
        public static uint FromLittle(uint value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        public static long FromLittle(long value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        [CLSCompliant(false)]
        public static ulong FromLittle(ulong value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        public static float FromLittle(float value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        /// <summary>
        /// Converts the <paramref name="value"/> from little endian to the machine's byte order.
        /// </summary>
        public static double FromLittle(double value)
        {
            if (BitConverter.IsLittleEndian)
                return value;
            return Swap(value);
        }

        #region Swap

        /// <summary>
        /// Mutates the array it is given, so callers pass a private copy when the source must stay
        /// intact. An empty or one-byte array is left as is, and with an odd length the middle byte
        /// stays in place.
        /// </summary>
        private static void InplaceSwap(byte[] value)
        {
            var length = value.Length;
            // Stopping at length / 2 swaps each pair once. Running to length would swap every pair
            // back and leave the array unchanged. With length 5 the loop runs for i = 0 and 1, and
            // index 2 stays put.
            for (int i = 0; i < length / 2; ++i)
            {
                var j = value[i];
                value[i] = value[length - i - 1];
                value[length - i - 1] = j;
            }
        }

        /// <summary>
        /// A null argument is rejected by the NotNull contract before the copy. The input array is
        /// never modified, and the result is always a new array, even for length 0.
        /// </summary>
        public static byte[] Swap([NotNull] byte[] value)
        {
            // Copying first is what keeps the caller's array untouched, because InplaceSwap works
            // on whatever it is given.
            var result = new byte[value.Length];
            Buffer.BlockCopy(value, 0, result, 0, value.Length);
            InplaceSwap(result);
            return result;
        }

        /// <summary>
        /// Only the bytes from offset to offset + count are reversed. The result has length count
        /// and index 0 holds buffer[offset + count - 1]. The buffer itself is left unchanged.
        /// </summary>
        public static byte[] Swap(byte[] buffer, int offset, int count)
        {
            Validate.Argument.IsWithinBuffer("buffer", buffer, "offset", offset, "count", count);

            // The argument check runs before this line, so the copy below is not attempted with a
            // range that was rejected.
            var result = new byte[count];
            Buffer.BlockCopy(buffer, offset, result, 0, count);
            InplaceSwap(result);
            return result;
        }

        /// <summary>
        /// Reverses only the segment's window of its backing array, into a new array of length
        /// value.Count. The backing array is not modified.
        /// </summary>
        public static byte[] Swap(ArraySegment<byte> value)
        {
            var result = new byte[value.Count];
            Buffer.BlockCopy(value.Array, value.Offset, result, 0, value.Count);
            InplaceSwap(result);
            return result;
        }

        public static short Swap(short value)
        {
            // The short is widened to int with its sign, so a negative value has ones in bits 16
            // to 31. Masking with 0xff00 drops those ones before the right shift, so only the high
            // byte moves down. For example, 0x1234 becomes 0x3412, and 0xFF80 (-128) becomes
            // 0x80FF (-32513). The cast back to short relies on unchecked truncation, so under
            // checked arithmetic any result above 0x7FFF would throw.
            return (short) (((value & 0x00ff) << 8) | ((value & 0xff00) >> 8));
        }

        [CLSCompliant(false)]
        public static ushort Swap(ushort value)
        {
            return (ushort) (((value & 0x00ff) << 8) | ((value & 0xff00) >> 8));
        }

        /// <summary>
        /// Going through uint keeps the right shifts logical. On a negative int, &gt;&gt; would
        /// copy the sign bit into the top bits. The cast back depends on unchecked conversion for
        /// results above int.MaxValue, such as 0x00000080 becoming 0x80000000.
        /// </summary>
        public static int Swap(int value)
        {
            return (int) Swap((uint) value);
        }

        [CLSCompliant(false)]
        public static uint Swap(uint value)
        {
            // Each byte is masked out and shifted to its mirror position: byte 0 by 24, byte 1 by
            // 8, byte 2 by -8, byte 3 by -24. For example, 0x12345678 becomes 0x78563412.
            return ((value & 0x000000FF) << 24) | ((value & 0x0000FF00) << 8) | ((value & 0x00FF0000) >> 8) |
                   ((value & 0xFF000000) >> 24);
        }

        /// <summary>
        /// Same reason as Swap(int): the ulong overload does the work so that shifts do not
        /// sign-extend.
        /// </summary>
        public static long Swap(long value)
        {
            return (long) Swap((ulong) value);
        }

        [CLSCompliant(false)]
        public static ulong Swap(ulong value)
        {
            // Byte k moves to byte 7 - k, a shift of 56, 40, 24 or 8 bits in either direction. For
            // example, 0x0102030405060708 becomes 0x0807060504030201. The UL suffixes keep each
            // mask 64 bits wide, so the high bytes are not lost.
            return ((value & 0x00000000000000FFUL) << 56) | ((value & 0x000000000000FF00UL) << 40) |
                   ((value & 0x0000000000FF0000UL) << 24) | ((value & 0x00000000FF000000UL) << 8) |
                   ((value & 0x000000FF00000000UL) >> 8) | ((value & 0x0000FF0000000000UL) >> 24) |
                   ((value & 0x00FF000000000000UL) >> 40) | ((value & 0xFF00000000000000UL) >> 56);
        }

        /// <summary>
        /// Floating-point values have no shift operators, so the bit pattern is taken out as bytes,
        /// reversed, and read back. The swapped float is only a carrier for those bits. Its numeric
        /// value means nothing until it is swapped back or written out as bytes.
        /// </summary>
        public static float Swap(float value)
        {
            // GetBytes always returns a new array, so reversing it in place touches nothing else.
            var buffer = BitConverter.GetBytes(value);
            InplaceSwap(buffer);
            return BitConverter.ToSingle(buffer, 0);
        }

        public static double Swap(double value)
        {
            var buffer = BitConverter.GetBytes(value);
            InplaceSwap(buffer);
            return BitConverter.ToDouble(buffer, 0);
        }
        #endregion

        #region ToBig, ToLittle
        // http://stackoverflow.com/questions/663764/what-endianness-is-port-order

        public static byte[] ToBig(byte[] value)
        {
            // On a little-endian machine the reversed copy from Swap is returned. On a big-endian
            // machine the input instance itself is returned.
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static short ToBig(short value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        [CLSCompliant(false)]
        public static ushort ToBig(ushort value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static int ToBig(int value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        [CLSCompliant(false)]
        public static uint ToBig(uint value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static long ToBig(long value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        [CLSCompliant(false)]
        public static ulong ToBig(ulong value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static float ToBig(float value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static double ToBig(double value)
        {
            if (BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        /// <summary>
        /// Mirror image of ToBig(byte[]). A copy is made only on a big-endian machine. On a
        /// little-endian machine the caller's own array comes back.
        /// </summary>
        public static byte[] ToLittle(byte[] value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static short ToLittle(short value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        [CLSCompliant(false)]
        public static ushort ToLittle(ushort value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static int ToLittle(int value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        [CLSCompliant(false)]
        public static uint ToLittle(uint value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static long ToLittle(long value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        [CLSCompliant(false)]
        public static ulong ToLittle(ulong value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static float ToLittle(float value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }

        public static double ToLittle(double value)
        {
            if (!BitConverter.IsLittleEndian)
                return Swap(value);
            return value;
        }
        #endregion;
    }
}
