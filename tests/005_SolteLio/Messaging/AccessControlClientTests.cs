/*
 * Checks that AddRoleAsync with no options sends an XAccessControlAdd whose RoleId is the account
 * passed in.
 */
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.AccessControl.Protocol;
using SolteLio.Messaging.Modules.AccessControl.Service;
using SolteLio.Messaging.Stanzas;
using Xunit;

namespace SolteLio.Tests.Messaging
{
    public class AccessControlClientTests
    {
        [Fact]
        public async Task AddRoleWithoutOptionsSendsTheRole()
        {
            // SentQueryAsync runs the call against a channel and returns the query stanza the call
            // sent.
            var received = await TestSupport.SentQueryAsync(channel => channel.AsAccessControlClient().AddRoleAsync((XAccountId)"staff@example.com"));

            Assert.Equal((XAccountId)"staff@example.com", ((XAccessControlAdd)received.RequestOrResponse).RoleId);
        }
    }
}
