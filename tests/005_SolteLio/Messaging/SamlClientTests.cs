using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Saml.Protocol;
using SolteLio.Messaging.Modules.Saml.Service;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.Messaging
{
    public class SamlClientTests
    {
        [Fact]
        public async Task SetEntityDescriptorWithAttributesSendsASetQuery()
        {
            using var channel = new XMemoryChannel((XId)"alice@example.com/phone", (XId)"example.com");
            XQuery received = null;
            using var responder = channel.Endpoint2.AddResponder(_ => true, response =>
            {
                received = response.Request;
                response.SetResult();
            });

            await channel.Endpoint1.AsSamlClient().SetEntityDescriptorAsync((XServerId)"saml.example.com", "idp", "<EntityDescriptor/>", "uid", "mail", AsyncOptions.None);

            var descriptor = (XSamlEntityDescriptor)received.RequestOrResponse;
            Assert.Equal("set", received.Type);
            Assert.Equal("mail", descriptor.EmailAttribute);
        }
    }
}
