using System.Linq;
using SolteLio.Telephony.GsmEncoding;
using Xunit;

namespace SolteLio.Tests.Telephony
{
    public class Gsm7Tests
    {
        [Fact]
        public void AnyBytesTravelAsGsmTextAndBack()
        {
            var bytes = Enumerable.Range(0, 256).Select(x => (byte)x).ToArray();

            var text = Gsm7.GetString(bytes);

            Assert.Equal((256 * 8 + 6) / 7, text.Length);
            Assert.Equal(bytes, Gsm7.GetBytes(text));
        }
    }
}
