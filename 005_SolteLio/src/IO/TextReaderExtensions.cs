using System.Globalization;
using System.IO;

namespace SolteLio.IO;

public static class TextReaderExtensions
{
    public static void Expect([NotNull] this TextReader reader, [NotNull] string value)
    {
        // A short read yields trailing NUL characters, so input that ends early fails the
        // comparison.
        if (reader.Read(value.Length) != value)
            throw new InvalidDataException($"Expected '{value}'.");
    }

    public static string Expect([NotNull] this TextReader reader, [NotNull] string value,
        StringComparison stringComparison)
    {
        string? text;
        // Returns the text actually read, which may differ in case from value when the comparison
        // ignores case.
        if (!(text = reader.Read(value.Length)).Equals(value, stringComparison))
            throw new InvalidDataException($"Expected '{value}'.");
        return text;
    }

    public static void Expect([NotNull] this TextReader reader, char c)
    {
        // End of input reads as -1, which never matches a char, so it throws.
        if (reader.Read() != c)
            throw new InvalidDataException($"Expected '{c}'.");
    }

    public static string Read([NotNull] this TextReader reader, [GreaterThanOrEqualTo(0)] int count)
    {
        var buffer = new char[count];
        // The return count is ignored; unread slots stay '\0', so the string is always count
        // characters long.
        reader.Read(buffer, 0, count);
        return new string(buffer);
    }

    public static string ReadTo([NotNull] this TextReader reader, char c)
    {
        using var writer = new StringWriter(CultureInfo.InvariantCulture);
        // Stops before c and leaves it unread; at end of input returns whatever was collected,
        // possibly empty.
        while (reader.Peek() is var x && x != -1 && x != c)
            writer.Write((char)reader.Read());
        writer.Flush();
        return writer.ToString();
    }
}
