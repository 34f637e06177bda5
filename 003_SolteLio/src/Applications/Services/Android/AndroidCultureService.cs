/*
 * Exposes the device's current Android locale as a CultureInfo and raises a change notification
 * when the system broadcasts a locale change.
 */
using System.Globalization;
using Android.App;
using Android.Content;
using SolteLio.UI;
using Java.Util;
using SolteLio.Content;

namespace SolteLio.Applications.Services.Android
{
    public class AndroidCultureService : SolteLio.UI.Service, ICultureService
    {
        [Preserve]
        public AndroidCultureService()
        {
            // The receiver registration is kept in Disposable, so its lifetime follows the
            // service's.
            Disposable.Add(
                Application.Context.RegisterReceiver(Intent.ActionLocaleChanged,
                (c, i) => OnPropertyChanged("LanguageCulture")));
        }

        public CultureInfo LanguageCulture
        {
            get
            {
                // The locale is read on every get with no caching, so a read after the
                // notification sees the new value.
                var language = Locale.Default.Language;
                var country = Locale.Default.Country;
                if (string.IsNullOrEmpty(language))
                {
                    return CultureInfo.GetCultureInfo("en");
                }

                // For example, language "de" with country "AT" gives "de-AT", and an empty country
                // gives just "de".
                var code = string.IsNullOrEmpty(country)
                    ? language
                    : string.Format(CultureInfo.InvariantCulture, "{0}-{1}", language, country);

                try
                {
                    return CultureInfo.GetCultureInfo(code);
                }
                catch (CultureNotFoundException)
                {
                    // An unknown combined code falls back to "en", not to the bare language.
                    return CultureInfo.GetCultureInfo("en");
                }
            }
        }
    }
}
