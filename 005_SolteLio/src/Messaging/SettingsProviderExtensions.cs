/*
 * Reads a setting as text and converts it to XId, XAccountId or XServerId with an explicit cast.
 * Each type has three forms. A Get form goes straight to GetString. TryGetValue first asks whether
 * the setting exists. GetValueOrDefault builds on TryGetValue and returns the caller's default
 * only when the setting is absent.
 */
namespace SolteLio.Messaging
{
    using SolteLio.Configuration;
    using PostSharp.Patterns.Contracts;

    public static class SettingsProviderExtensions
    {
        public static XId GetValueOrDefault([NotNull] this ISettingsProvider provider, string name, XId defaultValue)
        {
            // The declared type of the out variable selects the XId-typed TryGetValue below,
            // rather than the string one.
            return provider.TryGetValue(name, out XId value) ? value : defaultValue;
        }

        public static XId GetXId([NotNull] this ISettingsProvider provider, string name)
        {
            // No presence check happens here; what a missing name does is left to GetString.
            return (XId)provider.GetString(name);
        }

        public static bool TryGetValue([NotNull] this ISettingsProvider provider, string name, out XId value)
        {
            if (provider.TryGetValue(name, out string text))
            {
                // The cast runs only once the text has been found. An exception thrown while
                // converting escapes to the caller instead of becoming a false result.
                value = (XId)text;
                return true;
            }

            // The out parameter must be assigned on every path; null stands for "not present".
            value = null;
            return false;
        }

        public static XAccountId GetValueOrDefault([NotNull] this ISettingsProvider provider, string name, XAccountId defaultValue)
        {
            return provider.TryGetValue(name, out XAccountId value) ? value : defaultValue;
        }

        public static XAccountId GetXAccountId([NotNull] this ISettingsProvider provider, string name)
        {
            return (XAccountId)provider.GetString(name);
        }

        public static bool TryGetValue([NotNull] this ISettingsProvider provider, string name, out XAccountId value)
        {
            if (provider.TryGetValue(name, out string text))
            {
                value = (XAccountId)text;
                return true;
            }

            value = null;
            return false;
        }

        public static XServerId GetValueOrDefault([NotNull] this ISettingsProvider provider, string name, XServerId defaultValue)
        {
            return provider.TryGetValue(name, out XServerId value) ? value : defaultValue;
        }

        public static XServerId GetXServerId([NotNull] this ISettingsProvider provider, string name)
        {
            return (XServerId)provider.GetString(name);
        }

        public static bool TryGetValue([NotNull] this ISettingsProvider provider, string name, out XServerId value)
        {
            if (provider.TryGetValue(name, out string text))
            {
                value = (XServerId)text;
                return true;
            }

            value = null;
            return false;
        }
    }
}
