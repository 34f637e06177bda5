namespace SolteLio.Diagnostics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Represents an immutable chain of <see cref="TracerSource"/> values.
    /// </summary>
    public sealed class SourceChain
        : IEnumerable<TracerSource>
    {
        /// <summary>
        /// Gets an empty <see cref="SourceChain"/>.
        /// </summary>
        public static readonly SourceChain Empty = new SourceChain();

        private readonly TracerSource? _head;

        private readonly SourceChain? _tail;

        private SourceChain()
        {
            _head = null;
            _tail = null;
        }

        private SourceChain(TracerSource head, SourceChain tail)
        {
            _head = head;
            _tail = tail;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        public bool IsEmpty => _tail == null;

        /// <summary>
        /// Returns the <see cref="TracerSource"/> on top of this instance without removing it.
        /// </summary>
        /// <returns>
        /// The <see cref="TracerSource"/> that is on top of this instance.
        /// </returns>
        public TracerSource Peek()
        {
            if (_tail is null)
            {
                throw new InvalidOperationException("This instance is empty.");
            }

            return _head!;
        }

        /// <summary>
        /// Removes the <see cref="TracerSource"/> on top of this instance and returns an instance
        /// of <see cref="SourceChain"/> without that value.
        /// </summary>
        /// <returns>
        /// An instance of <see cref="SourceChain"/> without the top value.
        /// </returns>
        public SourceChain Pop() => _tail!;

        /// <summary>
        /// Pushes the specified <see cref="TracerSource"/> onto this instance.
        /// </summary>
        /// <param name="value">
        /// The value to push onto this instance.
        /// </param>
        /// <returns>
        /// An instance of <see cref="SourceChain"/> with the specified value is on top.
        /// </returns>
        public SourceChain Push(TracerSource value) => new SourceChain(value, this);

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public IEnumerator<TracerSource> GetEnumerator()
        {
            // Enumeration yields from the most recently pushed source down to the oldest.
            var current = this;
            while (!current.IsEmpty)
            {
                yield return current.Peek();
                current = current.Pop();
            }
        }
    }
}
