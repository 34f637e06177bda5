/*
 * Looks up a culture by name, falling back to the given default on a null name or a failed lookup.
 */
using System.Globalization;

namespace SolteLio.Globalization
{
    public class CultureInfoEx
    {
        public static CultureInfo GetCultureInfoSafe(string name, CultureInfo defaultCultureInfo)
        {
            if (name == null)
            {
                return defaultCultureInfo;
            }

            try
            {
                return CultureInfo.GetCultureInfo(name);
            }
            catch
            {
                // The bare catch handles any exception, not only unknown names.
                return defaultCultureInfo;
            }
        }
    }
}
