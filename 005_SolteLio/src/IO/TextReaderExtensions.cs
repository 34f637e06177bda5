using System.Globalization;
using System.IO;

namespace SolteLio.IO;

public static class TextReaderExtensions
{
    public static void Expect([NotNull] this TextReader reader, [NotNull] string value)
    {
        // Input that ends early yields a shorter string, so it fails the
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
        // Reads until count characters or end of input; the string is shorter than count only
        // when input ends early.
        var read = reader.ReadBlock(buffer, 0, count);
        return new string(buffer, 0, read);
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
