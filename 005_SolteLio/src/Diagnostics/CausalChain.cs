/*
 * An immutable stack of context values where pushing returns a new node linked to the old one, so
 * every chain can be shared between callers. Enumeration walks from the most recent push back to
 * the Empty sentinel and turns each value into a string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SolteLio.Diagnostics
{
    public sealed class CausalChain : IEnumerable<string>
    {
        public static readonly CausalChain Empty = new CausalChain();

        readonly object _head;
        readonly CausalChain _tail;

        CausalChain()
        {
            _head = null;
            _tail = null;
        }

        private CausalChain(object head, CausalChain tail)
        {
            _head = head;
            _tail = tail;
        }

        /// <summary>
        /// Emptiness is judged by the tail alone, so only a node without a tail, such as Empty,
        /// counts as empty, whatever its head holds.
        /// </summary>
        public bool IsEmpty => _tail == null;

        public string Peek()
        {
            if(_tail == null)
            {
                throw new InvalidOperationException("This instance is empty.");
            }
            return _head.ToString();
        }

        public CausalChain Pop() => _tail;

        public CausalChain Push(object value) => new CausalChain(value, this);

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
        public IEnumerator<string> GetEnumerator()
        {
            // Values come out newest first: Empty.Push("a").Push("b") yields "b" and then "a".
            for(CausalChain current = this; !current.IsEmpty; current = current.Pop())
            {
                yield return current.Peek();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
