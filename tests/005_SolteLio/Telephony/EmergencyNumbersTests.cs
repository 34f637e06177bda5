using SolteLio.Telephony;
using Xunit;

namespace SolteLio.Tests.Telephony
{
    public class EmergencyNumbersTests
    {
        [Fact]
        public void CarriersLowerCaseCountryChoosesItsNumbersAndAnUnknownOneGives112()
        {
            var previous = CarrierInfo.CurrentFunction;
            try
            {
                CarrierInfo.CurrentFunction = () => new CarrierInfo("Orange", "fr", "208", "01");
                Assert.Equal("17", EmergencyNumbers.Current.Police);
                Assert.Equal("15", EmergencyNumbers.Current.Medical);

                CarrierInfo.CurrentFunction = () => null;
                Assert.Equal("112", EmergencyNumbers.Current.Police);
            }
            finally
            {
                CarrierInfo.CurrentFunction = previous;
            }
        }
    }
}
