using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio;

/// <summary>
/// Methods involving Buffers.
/// </summary>
public static class BufferEx
{
    /// <summary>
    /// Concatenates multiple buffers into one buffer.
    /// </summary>
    public static T[] Concat<T>([NotNull] params T[][] buffers)
    {
        // The total length is summed first so one allocation holds every buffer; a null element
        // throws here.
        var buffer = new T[buffers.Sum(x => x.Length)];

        var index = 0;

        foreach (var buffer1 in buffers)
        {
            System.Array.Copy(buffer1, 0, buffer, index, buffer1.Length);

            // Each buffer is placed right after the previous one: lengths 2 and 3 go at offsets 0
            // and 2.
            index += buffer1.Length;
        }

        return buffer;
    }

    /// <summary>
    /// Concatenates multiple buffers into one buffer.
    /// </summary>
    public static T[] Concat<T>([NotNull] T[] buffer1, [NotNull] T[] buffer2)
    {
        var buffer = new T[buffer1.Length + buffer2.Length];

        System.Array.Copy(buffer1, 0, buffer, 0, buffer1.Length);
        // The second buffer starts where the first ends, at offset buffer1.Length.
        System.Array.Copy(buffer2, 0, buffer, buffer1.Length, buffer2.Length);

        return buffer;
    }

    /// <summary>
    /// Fills a buffer with a value.
    /// </summary>
    public static void Fill<T>([NotNull] T[] buffer, T value)
    {
        for (int i = 0; i < buffer.Length; i++)
        {
            buffer[i] = value;
        }
    }
}
