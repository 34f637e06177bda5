/*
 * Extension methods on BinaryWriter for writing IBinary and Bytes values, sequences of IBinary
 * values, and numbers passed through ByteOrderConverter. The IBinary and Bytes overloads reverse
 * the call: they ask the value to write itself to the writer, so the value decides its own layout.
 * Each WriteBig and WriteLittle overload converts a number with ToBig or ToLittle. It then hands
 * the result to whichever BinaryWriter.Write overload matches the returned type. The NotNull
 * contracts reject a null writer or value before any byte is written.
 */
using System;
using System.Collections.Generic;
using System.IO;

using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    public static class BinaryWriterExtensions
    {
        public static void Write([NotNull] this BinaryWriter writer, [NotNull] IBinary value)
        {
            value.Write(writer);
        }

        public static void Write([NotNull] this BinaryWriter writer, [NotNull] Bytes value)
        {
            value.Write(writer);
        }

        /// <summary>
        /// The two fixed parameters before params mean this overload needs at least two values, so
        /// a call with one value binds to the single-value overload. Values are written in argument
        /// order: value1, value2, then the array. An empty params array writes just the first two.
        /// </summary>
        public static void Write(
            [NotNull] this BinaryWriter writer,
            [NotNull] IBinary value1, [NotNull] IBinary value2, [NotNull] params IBinary[] values)
        {
            value1.Write(writer);
            value2.Write(writer);

            foreach (var value in values)
                value.Write(writer);
        }

        /// <summary>
        /// Writes each element in enumeration order with no count or separator, so a reader must
        /// already know how many items to expect; an empty sequence writes nothing.
        /// </summary>
        public static void Write<T>([NotNull] this BinaryWriter writer, [NotNull] IEnumerable<T> values)
            where T : IBinary
        {
            foreach (var value in values)
                value.Write(writer);
        }

        public static void WriteBig([NotNull] this BinaryWriter writer, int value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        public static void WriteBig([NotNull] this BinaryWriter writer, short value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        public static void WriteBig([NotNull] this BinaryWriter writer, long value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        public static void WriteBig([NotNull] this BinaryWriter writer, [NotNull] byte[] value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        [CLSCompliant(false)]
        public static void WriteBig([NotNull] this BinaryWriter writer, uint value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        [CLSCompliant(false)]
        public static void WriteBig([NotNull] this BinaryWriter writer, ushort value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        [CLSCompliant(false)]
        public static void WriteBig([NotNull] this BinaryWriter writer, ulong value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        public static void WriteBig([NotNull] this BinaryWriter writer, float value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        public static void WriteBig([NotNull] this BinaryWriter writer, double value)
        {
            writer.Write(ByteOrderConverter.ToBig(value));
        }

        /// <summary>
        /// WriteLittle mirrors WriteBig type for type, using ToLittle instead, but it has no byte[]
        /// overload.
        /// </summary>
        public static void WriteLittle([NotNull] this BinaryWriter writer, int value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }

        public static void WriteLittle([NotNull] this BinaryWriter writer, short value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }

        public static void WriteLittle([NotNull] this BinaryWriter writer, long value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }

        [CLSCompliant(false)]
        public static void WriteLittle([NotNull] this BinaryWriter writer, uint value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }

        [CLSCompliant(false)]
        public static void WriteLittle([NotNull] this BinaryWriter writer, ushort value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }

        [CLSCompliant(false)]
        public static void WriteLittle([NotNull] this BinaryWriter writer, ulong value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }

        public static void WriteLittle([NotNull] this BinaryWriter writer, float value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }

        public static void WriteLittle([NotNull] this BinaryWriter writer, double value)
        {
            writer.Write(ByteOrderConverter.ToLittle(value));
        }
    }
}
