/*
 * Checks that SetEntityDescriptorAsync sends a query of type set whose XSamlEntityDescriptor
 * payload carries the email attribute it was given.
 */
using System.Threading.Tasks;
using SolteLio.Messaging;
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
            // The arguments are the server id, "idp", the descriptor XML and the attribute names
            // "uid" and "mail". Only "mail" is checked, read back as EmailAttribute.
            var received = await TestSupport.SentQueryAsync(channel => channel.AsSamlClient().SetEntityDescriptorAsync((XServerId)"saml.example.com", "idp", "<EntityDescriptor/>", "uid", "mail", AsyncOptions.None));

            var descriptor = (XSamlEntityDescriptor)received.RequestOrResponse;
            Assert.Equal("set", received.Type);
            Assert.Equal("mail", descriptor.EmailAttribute);
        }
    }
}
