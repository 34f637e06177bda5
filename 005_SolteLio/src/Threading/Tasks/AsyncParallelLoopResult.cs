/*
 * Immutable value that records whether an async parallel loop ran to completion and, if it was
 * broken, the lowest iteration index that asked for the break. Both EqualsMembers and the hash
 * code use exactly these two values.
 */
using System;

namespace SolteLio.Threading.Tasks;

public struct AsyncParallelLoopResult : IEquatableEx<AsyncParallelLoopResult>
{
    public static bool operator ==(AsyncParallelLoopResult left, AsyncParallelLoopResult right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(AsyncParallelLoopResult left, AsyncParallelLoopResult right)
    {
        return !(left == right);
    }

    internal AsyncParallelLoopResult(bool completed, long? lowestBreakIteration)
    {
        IsCompleted = completed;
        LowestBreakIteration = lowestBreakIteration;
    }

    public bool IsCompleted { get; }

    public long? LowestBreakIteration { get; }

    public bool Equals(AsyncParallelLoopResult other)
    {
        return Equatable.Equals(this, other);
    }

    public bool EqualsMembers([NotNull] AsyncParallelLoopResult other)
    {
        // This is a lifted nullable comparison: two null break iterations are equal, and null
        // never equals a number.
        return IsCompleted.Equals(other.IsCompleted) && LowestBreakIteration == other.LowestBreakIteration;
    }

    public override bool Equals(object obj)
    {
        return Equatable.Equals(this, obj);
    }

    public override int GetHashCode()
    {
        return Equatable.CombineHashCodes(IsCompleted.GetHashCode(), LowestBreakIteration.GetHashCode());
    }
}
