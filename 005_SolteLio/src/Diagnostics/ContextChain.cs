/*
 * Keeps an immutable, singly linked stack of context objects: each push returns a new chain whose
 * tail is the chain pushed onto, so many chains can share one tail without copying. Empty is the
 * sentinel that ends every chain, and it is told apart by its null tail, not by its head. Lookups
 * and enumeration walk from the newest entry to the oldest, so a later push shadows an earlier
 * match.
 */
using PostSharp.Patterns.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SolteLio.Diagnostics;

public sealed class ContextChain : IEnumerable<object>
{
    public static readonly ContextChain Empty = new ContextChain();

    private readonly object? _head;
    private readonly ContextChain? _tail;

    private ContextChain()
    {
        _head = default;
        _tail = default;
    }

    private ContextChain(object head, ContextChain tail)
    {
        _head = head;
        _tail = tail;
    }

    public bool IsEmpty => _tail == null;

    public object Peek()
    {
        if (_tail == null)
            throw new InvalidOperationException("This instance is empty.");
        return _head!;
    }

    public ContextChain Pop() => _tail!;

    public ContextChain Push([NotNull] object value)
    {
        // Pushing a chain splices its entries in one at a time in enumeration order, which
        // reverses them: if other yields a then b, a goes on first and b ends up on top.
        if (value is ContextChain other)
        {
            ContextChain chain = this;
            foreach (object entry in other)
                chain = chain.Push(entry);
            return chain;
        }
        return new ContextChain(value, this);
    }

    /// <summary>
    /// The pair is what the named lookup below matches. The unnamed lookup also finds it when T is
    /// KeyValuePair&lt;string, object&gt;.
    /// </summary>
    public ContextChain Push([NotEmpty] string name, [NotNull] object value)
    {
        return new ContextChain(new KeyValuePair<string, object>(name, value), this);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool TryGetContext<T>(out T value)
    {
        foreach (object entry in this)
        {
            if (entry is T t)
            {
                value = t;
                return true;
            }
        }
        value = default!;
        return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool TryGetContext<T>([NotEmpty] string name, out T value)
    {
        foreach (object entry in this)
        {
            if (entry is KeyValuePair<string, object> pair && pair.Key == name && pair.Value is T t)
            {
                value = t;
                return true;
            }
        }
        value = default!;
        return false;
    }

    #region IEnumerable

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public IEnumerator<object> GetEnumerator()
    {
        ContextChain current = this;
        while (!current.IsEmpty)
        {
            yield return current.Peek();
            current = current.Pop();
        }
    }

    #endregion IEnumerable
}
