/*
 * Loads locale data and Windows time-zone mappings by deserializing XML resources embedded in the
 * assembly, and caches each result for the life of the process. Locales are cached per name in a
 * concurrent dictionary, and the zone data is kept in one field guarded by a lock. Both loaders
 * share lazily created serializers. The async preload methods run the same loaders on the thread
 * pool, so a later synchronous call finds the cache already filled.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using SolteLio.Globalization.UnicodeOrg.Main;
using SolteLio.Globalization.UnicodeOrg.Supplemental;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Globalization.UnicodeOrg
{
    public static class UnicodeOrgMetadataLoader
    {
        private static readonly ConcurrentDictionary<string, Ldml> Locales = new ConcurrentDictionary<string, Ldml>();

        private static readonly Lazy<XmlSerializer> LocaleSerializer =
            new Lazy<XmlSerializer>(() => new XmlSerializer(typeof(Ldml)));

        private static readonly Lazy<XmlSerializer> SupplementalDataSerializer =
            new Lazy<XmlSerializer>(() => new XmlSerializer(typeof(SupplementalData)));

        private static readonly object WindowsZonesSyncRoot = new object();
        private static WindowsZones _windowsZones;

        internal static Ldml LoadLocale([NotNull] string locale)
        {
            // GetOrAdd can run the factory more than once under contention. A null result for a
            // missing resource is cached as well, so later calls return null without looking
            // again.
            return Locales.GetOrAdd(locale, x =>
            {
                // The resource name uses the lowercased locale, so "en-US" maps to the resource
                // ending in Main.en-us.xml. The cache key keeps the caller's casing, so "en-US"
                // and "en-us" get separate entries.
                using (var stream = typeof(Ldml).GetTypeInfo().Assembly.GetManifestResourceStream(
                    Culture.Invariant($"SolteLio.Globalization.UnicodeOrg.Main.{locale.ToLowerInvariant()}.xml")))
                {
                    if (stream == null) return null;
                    using (var reader = XmlReader.Create(stream, new XmlReaderSettings
                        {DtdProcessing = DtdProcessing.Ignore}))
                    {
                        return (Ldml) LocaleSerializer.Value.Deserialize(reader);
                    }
                }
            });
        }

        internal static WindowsZones LoadWindowsZones()
        {
            lock (WindowsZonesSyncRoot)
            {
                // This check sits inside the lock, so simultaneous first calls deserialize the
                // file only once.
                if (_windowsZones != null) return _windowsZones;
                using (var stream = typeof(WindowsZones).GetTypeInfo().Assembly.GetManifestResourceStream(
                    Culture.Invariant($"SolteLio.Globalization.UnicodeOrg.Supplemental.windowsZones.xml")))
                using (var reader = XmlReader.Create(stream, new XmlReaderSettings {DtdProcessing = DtdProcessing.Ignore})
                )
                {
                    // Only the WindowsZones part of the parsed supplemental document is kept.
                    return _windowsZones =
                        ((SupplementalData) SupplementalDataSerializer.Value.Deserialize(reader)).WindowsZones;
                }
            }
        }

        public static Task PreloadLocaleAsync([NotNull] string locale)
        {
            return Task.Run(() => LoadLocale(locale));
        }

        public static Task PreloadWindowsZonesAsync()
        {
            return Task.Run(() => LoadWindowsZones());
        }
    }
}
