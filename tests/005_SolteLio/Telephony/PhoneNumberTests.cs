/*
 * Tests phone number parsing and formatting. A national number takes its region's country code and
 * equals the same number written internationally. A number under a shared country code resolves to
 * the region it fits. Formatting follows the region's layout, and a number that is too short fails
 * TryParse.
 */
using System.Globalization;
using SolteLio.Telephony;
using Xunit;

namespace SolteLio.Tests.Telephony
{
    public class PhoneNumberTests
    {
        [Fact]
        public void NationalNumberTakesTheRegionsCountryCode()
        {
            var number = PhoneNumber.Parse("044 668 18 00", "CH");

            Assert.Equal("41", number.CountryCode);
            Assert.Equal("CH", number.RegionCode);
            // Digits 0446681800 lose the national leading 0, and 446681800 gets the +41 prefix.
            Assert.Equal("+41446681800", number.International);
            Assert.Equal(number, PhoneNumber.Parse("+41 44 668 18 00"));
        }

        [Fact]
        public void ANumberOfASharedCountryCodeTakesTheRegionWhoseNumbersItFits()
        {
            var number = PhoneNumber.Parse("+1 506 234 5678");

            // +1 is shared by several regions; the test expects this number to resolve to CA.
            Assert.Equal("CA", number.RegionCode);
        }

        [Fact]
        public void ANationalNumberFormatsInItsRegionsLayout()
        {
            var number = PhoneNumber.Parse("0446681800", "CH");

            Assert.Equal("044 668 18 00", number.ToString("f", new CultureInfo("de-CH")));
            // The US layout puts a leading 1 before the area code in parentheses.
            Assert.Equal("1(201) 555-0123", PhoneNumber.Parse("2015550123", "US").ToString("f", new CultureInfo("en-US")));
        }

        [Fact]
        public void TooShortANumberIsRefused()
        {
            Assert.False(PhoneNumber.TryParse("+41 12", out _));
        }
    }
}
