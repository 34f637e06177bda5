/*
 * Turns a Mastermind account number pattern into a composite format string and an optional numeric
 * range, and fills that format with a concrete number.
 */
using System;
using System.Text.RegularExpressions;
using SolteLio.Collections.Generic;
using SolteLio.SafeZone.Integrations.Mastermind.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Integrations.Mastermind.Domain
{
    public static class SafeZoneMastermind
    {
        public const string AccountFormatPattern = @"^([A-Z0-9\-]+)(\[(\d+)-(\d+)\])?$";
        private static readonly Regex AccountFormatRegex = new Regex(
            AccountFormatPattern
        );
        
        public static (string Format, int Start, int End) ParseAccountNumber([NotNull] string value)
        {
            var match = AccountFormatRegex.Match(value);
            
            var prefix = match.Groups[1].Value;
            var start = match.Groups[3].Value;
            var end = match.Groups[4].Value;
            // The padding is the longer digit count of the two bounds, so '[007-20]' pads every
            // number to three digits.
            var zeroPadding = Compare.Max(start.Length, end.Length);
            var min = string.IsNullOrEmpty(start) ? 0 : int.Parse(start);
            var max = string.IsNullOrEmpty(end) ? 0 : int.Parse(end);
            
            // An end of zero is treated as no range, so only a real range is checked for ascending
            // order.
            if (max <= min && max != 0)
                throw new FormatException("The end of the range must be greater than the start.");
            
            // E.g. 'CA-10-[10-20]' gives prefix 'CA-10-', padding 2, format 'CA-10-{0:D2}' and
            // range 10 to 20; 'CA-10' gives format 'CA-10' and range 0 to 0.
            var format = zeroPadding > 0 ? prefix + "{0:D" + zeroPadding + '}' : prefix;
            
            return (format, min, max);
        }

        /// <summary>
        /// With no placeholder, as for 'CA-10', the value is ignored and the prefix comes back
        /// unchanged.
        /// </summary>
        public static string SubstituteAccountNumber([NotNull] string format, int value)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, value);
        }
    }
}
