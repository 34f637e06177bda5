using System.Linq;
using SolteLio.Net.Smpp;
using Xunit;

namespace SolteLio.Tests.Net.Smpp
{
    public class Gsm7SmppMessageEncoderTests
    {
        [Fact]
        public void PackedEncodingMatchesTheStandardExampleAndRoundTrips()
        {
            var encoded = SmppMessageEncoder.Gsm7Packed.Encode("hellohello");

            Assert.Equal(new byte[] { 0xE8, 0x32, 0x9B, 0xFD, 0x46, 0x97, 0xD9, 0xEC, 0x37 }, encoded.ToArray());
            Assert.Equal("hellohello", SmppMessageEncoder.Gsm7Packed.Decode(encoded));
        }

        [Fact]
        public void ExtensionCharactersUseTheEscapeAndSevenSeptetsArePaddedWithCarriageReturn()
        {
            Assert.Equal(new byte[] { 0x1B, 0x3C, 0x31, 0x1B, 0x65, 0x1B, 0x3E }, SmppMessageEncoder.Gsm7Unpacked.Encode("[1€]").ToArray());

            var encoded = SmppMessageEncoder.Gsm7Packed.Encode("abcde€");
            Assert.Equal(7, encoded.Length);
            Assert.Equal("abcde€", SmppMessageEncoder.Gsm7Packed.Decode(encoded));
        }

        [Fact]
        public void TextOutsideTheGsmAlphabetFallsBackToTheNextEncoder()
        {
            var (coding, message) = SmppMessageEncoder.Encode("Привет", new ISmppMessageEncoder[] { SmppMessageEncoder.Gsm7Packed, SmppMessageEncoder.Ucs2 });

            Assert.Equal(SmppDataCoding.Ucs2, coding);
            Assert.Equal("Привет", SmppMessageEncoder.Ucs2.Decode(message));
        }
    }
}
