using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.Messaging
{
    public class XMemoryChannelTests
    {
        private static readonly XName Ping = XName.Get("ping", "urn:test");

        [Fact]
        public async Task AnErrorAnswerIsThrownWithItsCondition()
        {
            using var channel = new XMemoryChannel((XId)"alice@example.com/phone", (XId)"example.com");
            using var responder = channel.Endpoint2.AddResponder(_ => true, response => response.SetError(XStanzaErrors.Forbidden));

            var query = new XQuery { To = (XId)"example.com", Id = new XStringId(), Type = "set", RequestOrResponse = new XElement(Ping) };
            var exception = await Assert.ThrowsAsync<XStanzaErrorException>(() => channel.Endpoint1.QueryAsync(query, AsyncOptions.None));

            Assert.True(exception.StanzaError.ConditionEquals(XStanzaErrors.Forbidden));
        }
    }
}
