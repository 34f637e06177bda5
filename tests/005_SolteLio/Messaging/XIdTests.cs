using System;
using SolteLio.Messaging;
using Xunit;

namespace SolteLio.Tests.Messaging
{
    public class XIdTests
    {
        [Theory]
        [InlineData("Alice@Example.com/Phone", "alice@example.com/Phone", typeof(XAccountResourceId))]
        [InlineData("alice@example.com", "alice@example.com", typeof(XAccountId))]
        [InlineData("example.com", "example.com", typeof(XServerId))]
        [InlineData("example.com/service", "example.com/service", typeof(XId))]
        public void ParsesToItsKindAndPrintsBack(string text, string printed, Type kind)
        {
            var id = (XId)text;

            Assert.Equal(kind, id.GetType());
            Assert.Equal(printed, id.ToString());
            Assert.Equal(id, (XId)id.ToString());
        }

        [Theory]
        [InlineData("")]
        [InlineData("@example.com")]
        [InlineData("example.com/")]
        [InlineData("a@b@example.com")]
        public void RefusesABadId(string text)
        {
            Assert.Throws<XIdFormatException>(() => (XId)text);
        }

        [Fact]
        public void RefusesAnIdOfAnotherKind()
        {
            Assert.Throws<XIdFormatException>(() => (XAccountId)"example.com");
        }

        [Fact]
        public void ServerAccountAndResourceConvertIntoEachOther()
        {
            var server = (XServerId)"example.com";
            var full = server.ToAccount("Bob").ToFull("tablet");

            Assert.Equal("bob@example.com/tablet", full.ToString());
            Assert.Equal((XId)"bob@example.com", full.ToBare());
            Assert.Equal(server, full.ToBareServer());
        }

        [Fact]
        public void StringIdRefusesWhiteSpaceAndNewOnesDiffer()
        {
            Assert.Throws<FormatException>(() => (XStringId)"two words");
            Assert.NotEqual(new XStringId(), new XStringId());
        }
    }
}
