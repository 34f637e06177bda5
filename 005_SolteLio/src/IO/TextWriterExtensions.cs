/*
 * Extension methods that write formattable values and IText objects to a TextWriter. Formattable
 * values are formatted by their parameterless ToString before writing, which for FormattableString
 * means the current culture, not the writer's FormatProvider. IText values write themselves
 * through their own Write method.
 */
using System.IO;

namespace SolteLio.IO;

public static class TextWriterExtensions
{
    public static void WriteFormattable([NotNull] this TextWriter writer, [NotNull] FormattableString value)
    {
        writer.Write(value.ToString());
    }

    public static void WriteFormattable([NotNull] this TextWriter writer, [NotNull] IFormattable value)
    {
        writer.Write(value.ToString());
    }

    [Trace(levels: Levels.Diagnostic)]
    public static Task WriteFormattableAsync([NotNull] this TextWriter writer, [NotNull] FormattableString value)
    {
        // The string is built right away and the writer's task is returned without awaiting, so
        // callers await it to know the write finished.
        return writer.WriteAsync(value.ToString());
    }

    [Trace(levels: Levels.Diagnostic)]
    public static Task WriteFormattableAsync([NotNull] this TextWriter writer, [NotNull] IFormattable value)
    {
        return writer.WriteAsync(value.ToString());
    }

    public static void WriteLineFormattable([NotNull] this TextWriter writer, [NotNull] FormattableString value)
    {
        writer.WriteLine(value.ToString());
    }

    public static void WriteLineFormattable([NotNull] this TextWriter writer, [NotNull] IFormattable value)
    {
        writer.WriteLine(value.ToString());
    }

    [Trace(levels: Levels.Diagnostic)]
    public static Task WriteLineFormattableAsync([NotNull] this TextWriter writer, [NotNull] FormattableString value)
    {
        return writer.WriteLineAsync(value.ToString());
    }

    [Trace(levels: Levels.Diagnostic)]
    public static Task WriteLineFormattableAsync([NotNull] this TextWriter writer, [NotNull] IFormattable value)
    {
        return writer.WriteLineAsync(value.ToString());
    }

    public static void WriteText([NotNull] this TextWriter writer, [NotNull] IText value)
    {
        value.Write(writer);
    }

    /// <summary>
    /// Needs at least two values, so a single value binds to the one-value overload; all are
    /// written in argument order with nothing between them.
    /// </summary>
    public static void WriteText([NotNull] this TextWriter writer, [NotNull] IText value1, [NotNull] IText value2,
        [NotNull] params IText[] values)
    {
        value1.Write(writer);
        value2.Write(writer);
        foreach (var value in values)
            value.Write(writer);
    }

    /// <summary>
    /// Writes each element in enumeration order with no separator; an empty sequence writes
    /// nothing.
    /// </summary>
    public static void WriteText<T>([NotNull] this TextWriter writer, [NotNull] IEnumerable<T> values)
        where T : IText
    {
        foreach (var value in values)
            value.Write(writer);
    }
}
