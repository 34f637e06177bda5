using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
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
            using var channel = new XMemoryChannel((XId)"alice@example.com/phone", (XId)"example.com");
            XQuery received = null;
            using var responder = channel.Endpoint2.AddResponder(_ => true, response =>
            {
                received = response.Request;
                response.SetResult();
            });

            await channel.Endpoint1.AsAccessControlClient().AddRoleAsync((XAccountId)"staff@example.com");

            Assert.Equal((XAccountId)"staff@example.com", ((XAccessControlAdd)received.RequestOrResponse).RoleId);
        }
    }
}
