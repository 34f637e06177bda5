/*
 * Runs a caller-supplied parse function over a reader, or over a string wrapped in a reader that
 * is disposed once parsing returns.
 */
using System.IO;

namespace SolteLio.IO;

public static class Text
{
    public static T Read<T>([NotNull] Func<TextReader, T> readFunction, [NotNull] TextReader reader)
        where T : IText
    {
        return readFunction(reader);
    }

    public static T Read<T>([NotNull] Func<TextReader, T> readFunction, [NotNull] string input)
        where T : IText
    {
        using var reader = new StringReader(input);
        return Read(readFunction, reader);
    }
}
