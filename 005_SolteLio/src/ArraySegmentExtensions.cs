namespace SolteLio;
/// <summary>
/// Extension methods for <see cref="ArraySegment{T}"/>.
/// </summary>
public static class ArraySegmentExtensions
{
    /// <summary>
    /// Converts an <see cref="ArraySegment{T}"/> to an array, optionally copying it.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>An array.</returns>
    public static T[] ToArray<T>(this ArraySegment<T> value) where T : struct
    {
        return ToArray(value, false);
    }

    /// <summary>
    /// Converts an <see cref="ArraySegment{T}"/> to an array, optionally copying it.
    /// </summary>
    /// <param name="copy">
    /// If <c>true</c> copies the segment into a new array.
    /// If <c>false</c> and the segment covers a whole array then the segment's underlying array is returned, otherwise a copy is made.
    /// </param>
    /// <inheritdoc cref="ToArray{T}(ArraySegment{T})"/>
    public static T[] ToArray<T>(this ArraySegment<T> value, bool copy) where T : struct
    {
        if (value.Array == null)
        {
            return new T[0];
        }

        // Returning the underlying array shares it with the segment, so writes through either are
        // seen by both.
        if (!copy && (value.Offset == 0) && (value.Count == value.Array!.Length))
        {
            return value.Array;
        }

        // An empty segment yields a new zero-length array unless it covers a whole empty array.
        var result = new T[value.Count];

        Array.Copy(value.Array!, value.Offset, result, 0, value.Count);

        return result;
    }
}
