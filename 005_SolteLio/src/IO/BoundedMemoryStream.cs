/*
 * A MemoryStream that refuses any write that would grow its length past a fixed maximum, throwing
 * InvalidOperationException before any byte is stored.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    [TraceAsync]
    public class BoundedMemoryStream : MemoryStream
    {
        private readonly int _maxCapacity;

        public BoundedMemoryStream([GreaterThan(0)] int maxCapacity)
            : this(maxCapacity, default(int))
        {
        }

        /// <summary>
        /// The base buffer is allocated before initialCapacity is checked against maxCapacity; the
        /// one-argument constructor starts at capacity 0.
        /// </summary>
        public BoundedMemoryStream([GreaterThan(0)] int maxCapacity, int initialCapacity)
            : base(initialCapacity)
        {
            Validate.Argument.IsLessThanOrEqualTo(nameof(initialCapacity), initialCapacity, nameof(maxCapacity), maxCapacity);
            _maxCapacity = maxCapacity;
        }

        public override int Capacity
        {
            get => base.Capacity;
            set => base.Capacity = value.Bound(value, _maxCapacity);
        }

        /// <summary>
        /// Counts the incoming bytes as if they were appended after Length, whatever Position is.
        /// With a maximum of 10 and Length 8, two bytes pass because 10 is not above 10, and three
        /// bytes throw.
        /// </summary>
        private void ThrowIfExceedsBounds(int length)
        {
            if (Length + length > _maxCapacity)
                throw new InvalidOperationException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            ThrowIfExceedsBounds(count);
            base.Write(buffer, offset, count);
        }

        /// <summary>
        /// The bound check runs before any task exists, so the exception is thrown by the call
        /// itself rather than carried by the returned task.
        /// </summary>
        public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            ThrowIfExceedsBounds(count);
            return base.WriteAsync(buffer, offset, count, cancellationToken);
        }

        public override void WriteByte(byte value)
        {
            ThrowIfExceedsBounds(1);
            base.WriteByte(value);
        }
    }
}
