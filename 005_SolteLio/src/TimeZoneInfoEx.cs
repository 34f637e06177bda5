using System.Runtime.InteropServices;
using SolteLio.Globalization.UnicodeOrg;
using System.Collections.Generic;
using System.Linq;
using System;

namespace SolteLio {
    /// <summary>
    /// Maps IANA time zone names to system TimeZoneInfo objects. On Linux and macOS the IANA name
    /// is passed straight to the system lookup. On other platforms it is first translated to a
    /// Windows zone id through a table built once from the unicode.org windowsZones data. The Find
    /// methods return a fallback on any failure. The Get method and the conversions built on it
    /// throw instead.
    /// </summary>
    public static class TimeZoneInfoEx {
        private static readonly Dictionary<string, string> IanaToTimeZoneId = new Dictionary<string, string>();

        /// <summary>
        /// Runs once, before first use. If loading the data throws, the type fails to initialize
        /// and every later access throws as well.
        /// </summary>
        static TimeZoneInfoEx() {
            var windowsZones = UnicodeOrgMetadataLoader.LoadWindowsZones();
            // Each entry lists one or more IANA names separated by spaces, and each name maps to
            // that entry's Windows id. A name that appears in more than one entry keeps the id
            // from its last entry.
            foreach (var mapZone in windowsZones.MapTimezones.MapZone)
                foreach (var type in mapZone.Type.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    IanaToTimeZoneId[type] = mapZone.Other;
        }

        public static string UtcIanaName {
            get => "Etc/GMT";
        }

        public static string ConvertIanaNameToTimeZoneId(string ianaName) {
            if (ianaName == null) return null;
            // Returns null for names absent from the table, because TryGetValue leaves result at
            // default.
            IanaToTimeZoneId.TryGetValue(ianaName, out string result);
            return result;
        }

        public static DateTimeOffset ConvertTimeByIanaName(DateTimeOffset dateTimeOffset, string destinationIanaName) {
            // Throws InvalidTimeZoneException when the name cannot be resolved.
            return TimeZoneInfo.ConvertTime(dateTimeOffset, GetSystemTimeZoneByIanaName(destinationIanaName));
        }

        public static DateTimeOffset ConvertTimeByIanaName(DateTime dateTime, string destinationIanaName) {
            return TimeZoneInfo.ConvertTime(dateTime, GetSystemTimeZoneByIanaName(destinationIanaName));
        }

        public static TimeZoneInfo FindSystemTimeZoneByIanaName(string ianaName, TimeZoneInfo defaultTimeZone) {
            if (ianaName == null) return defaultTimeZone;
            // These platforms' time zone databases use IANA names, so no translation is needed.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) {
                try {
                    return TimeZoneInfo.FindSystemTimeZoneById(ianaName);
                } catch {
                     return defaultTimeZone; 
                }
            }
            var timeZoneId = ConvertIanaNameToTimeZoneId(ianaName);
            if (timeZoneId == null) return defaultTimeZone;
            try {
                return TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            } catch {
                 return defaultTimeZone; 
            }
        }

        public static TimeZoneInfo FindSystemTimeZoneByIanaName(string ianaName) {
            return FindSystemTimeZoneByIanaName(ianaName, null);
        }

        public static IEnumerable<string> GetIanaTimeZoneNames() {
            // Sorted by the default string comparer.
            return IanaToTimeZoneId.Keys.OrderBy(x => x).Distinct();
        }

        public static TimeZoneInfo GetSystemTimeZoneByIanaName([NotNull] string ianaName) {
            var timeZoneInfo = FindSystemTimeZoneByIanaName(ianaName, null);
            // Turns the null fallback from the Find method into an exception.
            if (timeZoneInfo == null) throw new InvalidTimeZoneException();
            return timeZoneInfo;
        }
    }

    public static class TimeZoneInfoExtensions {
        public static string GetDisplayNameAt([NotNull] this TimeZoneInfo timeZoneInfo, DateTimeOffset datetime) {
            // Gives DaylightName only when the zone observes daylight saving time and the instant
            // falls inside it. Otherwise it gives DisplayName.
            return !timeZoneInfo.SupportsDaylightSavingTime ? timeZoneInfo.DisplayName :
              timeZoneInfo.IsDaylightSavingTime(datetime) ? timeZoneInfo.DaylightName : timeZoneInfo.DisplayName;
        }
    }
}
