using PostSharp.Patterns.Contracts;

namespace SolteLio;

/// <summary>
/// Extension methods for arrays.
/// </summary>
public static class ArrayExtensions
{
    /// <summary>
    /// Clears an array.
    /// </summary>
    public static void Clear<T>([NotNull] this T[] value)
    {
        // Sets every element to its default value: zero for numbers, null for references.
        Array.Clear(value, 0, value.Length);
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static byte[] Copy([NotNull] this byte[] value)
    {
        // The element size is the byte width of the type; BlockCopy counts bytes, so a wrong size
        // copies too little or overruns.
        var array = CopyPrimitive(value, 1);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    [CLSCompliant(false)]
    public static sbyte[] Copy([NotNull] this sbyte[] value)
    {
        var array = CopyPrimitive(value, 1);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static short[] Copy([NotNull] this short[] value)
    {
        var array = CopyPrimitive(value, 2);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    [CLSCompliant(false)]
    public static ushort[] Copy([NotNull] this ushort[] value)
    {
        var array = CopyPrimitive(value, 2);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static int[] Copy([NotNull] this int[] value)
    {
        var array = CopyPrimitive(value, 4);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    [CLSCompliant(false)]
    public static uint[] Copy([NotNull] this uint[] value)
    {
        var array = CopyPrimitive(value, 4);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static long[] Copy([NotNull] this long[] value)
    {
        var array = CopyPrimitive(value, 8);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    [CLSCompliant(false)]
    public static ulong[] Copy([NotNull] this ulong[] value)
    {
        var array = CopyPrimitive(value, 8);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static char[] Copy([NotNull] this char[] value)
    {
        // char is two bytes wide, so a 3-char array copies 6 bytes.
        var array = CopyPrimitive(value, 2);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static float[] Copy([NotNull] this float[] value)
    {
        var array = CopyPrimitive(value, 4);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static double[] Copy([NotNull] this double[] value)
    {
        var array = CopyPrimitive(value, 8);

        return array;
    }

    /// <summary>
    /// Copies a buffer a single level.
    /// </summary>
    public static T[] Copy<T>([NotNull] this T[] value) where T : class
    {
        // For reference types this copies references only; the elements themselves are shared with
        // the source.
        var array = new T[value.Length];

        Array.Copy(value, array, value.Length);

        return array;
    }

    /// <summary>
    /// Only valid for primitive element types, because Buffer.BlockCopy rejects arrays of other
    /// structs.
    /// </summary>
    private static T[] CopyPrimitive<T>(T[] value, int elementSize) where T : struct
    {
        var array = new T[value.Length];

        // Byte count example: an int array of length 5 copies 5 * 4 = 20 bytes.
        Buffer.BlockCopy(value, 0, array, 0, value.Length * elementSize);

        return array;
    }

    /// <summary>
    /// Fills an array with a value.
    /// </summary>
    public static T[] Fill<T>([NotNull] this T[] array, T value)
    {
        // The array is filled in place and also returned so calls can be chained.
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = value;
        }

        return array;
    }

    /// <summary>
    /// Calls <paramref name="action"/> on each element of <paramref name="array"/>.
    /// </summary>
    public static void ForEach<T>([NotNull] this T[] array, [NotNull] Action<T> action)
    {
        foreach (var item in array)
        {
            action(item);
        }
    }
}
