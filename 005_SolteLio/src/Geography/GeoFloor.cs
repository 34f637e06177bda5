/*
 * Converts free-text floor labels into signed level numbers, with basements negative, by trying a
 * fixed order of patterns and returning the first that parses. Bracketed L or B tags come first,
 * then single-letter prefixes, then the words basement, level and floor, then a leading number,
 * and last an English ordinal word from the name table. Null comes back when no pattern yields a
 * number.
 */
using System;
using System.Globalization;
using System.Linq;
using SolteLio.Collections.Generic;

namespace SolteLio.Geography;

/// <summary>
/// A set of methods used to work with floors in a building
/// </summary>
public static class GeoFloor
{
    /// <summary>
    /// An array containing the english names of the floors in a building
    /// </summary>
    private static readonly string[] FloorNames =
    {
        "ground",
        "first",
        "second",
        "third",
        "fourth",
        "fifth",
        "sixth",
        "seventh",
        "eighth",
        "ninth",
        "tenth",
        "eleventh",
        "twelfth",
        "thirteenth",
        "fourteenth",
        "fifteenth",
        "sixteenth",
        "seventeenth",
        "eighteenth",
        "nineteenth",
        "twentieth"
    };

    /// <summary>
    /// Attempts to parse the provided floor.
    /// </summary>
    /// <param name="floorName">
    /// The floor name, such as:
    /// <ul>
    /// <li>ground
    /// <li>ground floor
    /// <li>first
    /// <li>2
    /// <li>3 Something
    /// <li>-1
    /// <li>level 5
    /// </ul> etc.
    /// </param>
    /// <returns>The level number, or null if the floor can't be parsed.</returns>
    public static int? TryParseLevel(string? floorName)
    {
        // Null or empty input returns null before any pattern is tried.
        if (string.IsNullOrEmpty(floorName))
            return null;

        // NumberStyles.None rejects signs and spaces, so "(L2)" gives 2 but "(L 2)" fails here and
        // falls through to the later checks.
        if (floorName.Contains("(L", StringComparison.OrdinalIgnoreCase))
        {
            string num = floorName.After("(L", StringComparison.OrdinalIgnoreCase).Before(")", StringComparison.Ordinal);

            if (int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out int level))
                return level;
        }

        // Basement tags are negated, so "(B1)" gives -1.
        if (floorName.Contains("(B", StringComparison.OrdinalIgnoreCase))
        {
            string num = floorName.After("(B", StringComparison.OrdinalIgnoreCase).Before(")", StringComparison.Ordinal);

            if (int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out int level))
                return -level;
        }

        // "L3" gives 3. "Level 5" also starts with L, but "evel 5" fails to parse and falls
        // through, which is why the word prefixes are checked afterwards.
        if (floorName.StartsWith("L", StringComparison.OrdinalIgnoreCase))
        {
            string num = new string(floorName.Skip(1).ToArray());

            if (int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out int level))
                return level;
        }

        // "B2" gives -2. "Basement 1" fails here the same way and reaches the next check.
        if (floorName.StartsWith("B", StringComparison.OrdinalIgnoreCase))
        {
            string num = new string(floorName.Skip(1).ToArray());

            if (int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out int level))
                return -level;
        }

        // The remainder is trimmed before parsing, so "Basement 1" gives -1.
        if (floorName.StartsWith("basement", StringComparison.OrdinalIgnoreCase))
        {
            string num = floorName.After("basement", StringComparison.OrdinalIgnoreCase)
                .Trim();

            if (int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out int level))
                return -level;
        }

        if (floorName.StartsWith("level", StringComparison.OrdinalIgnoreCase))
        {
            string num = floorName.After("level", StringComparison.OrdinalIgnoreCase)
                .Trim();

            if (int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out int level))
                return level;
        }

        if (floorName.StartsWith("floor", StringComparison.OrdinalIgnoreCase))
        {
            string num = floorName.After("floor", StringComparison.OrdinalIgnoreCase)
                .Trim();

            if (int.TryParse(num, NumberStyles.None, CultureInfo.InvariantCulture, out int level))
                return level;
        }

        // Takes the run of minus signs and digits at the start of the trimmed text: "3 Something"
        // becomes "3" and "-1" stays "-1".
        string numString = new string(
            floorName
                .Trim()
                .TakeWhile((x) => x == '-' || char.IsDigit(x))
                .ToArray());

        if (int.TryParse(numString, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int value))
            return value;

        // Only the first space-separated word is compared, so "ground floor" is matched as
        // "ground".
        string floorWord = floorName.Split(' ')[0];

        // The matching name's index is the level, so "second" gives 2. With no match,
        // FirstOrDefault over int? returns null.
        return (from x in FloorNames.WithIndex()
            where x.Value.Equals(floorWord, StringComparison.OrdinalIgnoreCase)
            select (int?)x.Index).FirstOrDefault();
    }
}
