/*
 * Wraps a CountryInfo for the country spinner. ToShortString gives "IsoCode (+CallingCode)" and
 * ToString gives "DisplayName (+CallingCode)", with placeholders for missing parts. Deriving from
 * Java.Lang.Object lets instances sit in an Android adapter.
 */
using SolteLio;
using SolteLio.Geography;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace SafeZoneApp.UI.DataForm
{
    public class TranslatedCountryInfoViewModel : Java.Lang.Object
    {
        public TranslatedCountryInfoViewModel([NotNull]CountryInfo countryInfo)
        {
            CountryInfo = countryInfo;
        }

        public CountryInfo CountryInfo { get; }

        public string ToShortString() => Culture.Invariant($"{CountryInfo.IsoCode ?? "??"} (+{CountryInfo.CallingCode ?? "??"})");

        public override string ToString() => Culture.Invariant($"{CountryInfo.DisplayName ?? "Unknown"} (+{CountryInfo.CallingCode ?? "??"})");
    }
}
