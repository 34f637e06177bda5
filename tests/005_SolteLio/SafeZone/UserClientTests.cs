/*
 * Tests the safe-zone user client over in-memory channels. Accepting an EULA sends a "set" query
 * to the zone naming the link and the time. Asking for sign-in status sends a "get" with no zone
 * and reads a "pre" answer. A password record sent as XML and parsed back accepts only the exact
 * password.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Users.Domain;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class UserClientTests
    {
        [Fact]
        public async Task AcceptEulaSendsASetQueryToTheZoneNamingLinkAndTime()
        {
            var zone = (XServerId)"zone.example.com";
            var time = new DateTimeOffset(2026, 12, 1, 8, 30, 0, TimeSpan.Zero);

            // Runs the EULA call on a channel and returns the query that the client sent.
            var received = await TestSupport.SentQueryAsync(channel => channel.AsSafeZoneUserClient().AcceptEulaAsync(zone, time, new Uri("https://example.com/eula/3"), AsyncOptions.None));

            var accept = (XSafeZoneUserEulaAccept)received.RequestOrResponse;
            Assert.Equal("set", received.Type);
            // The zone id is cast to XId so it compares with the query's recipient address.
            Assert.Equal((XId)zone, received.To);
            Assert.Equal(new Uri("https://example.com/eula/3"), accept.Url);
            Assert.Equal(time, accept.Timestamp);
        }

        [Fact]
        public async Task SignInStatusAsksWithoutAZoneAndReadsTheAnswer()
        {
            using var channel = new XMemoryChannel((XId)"alice@example.com/phone", (XId)"example.com");
            XQuery received = null;
            // Answers every request: it keeps the request for the checks and replies with a "pre"
            // status.
            using var responder = channel.Endpoint2.AddResponder(_ => true, response =>
            {
                received = response.Request;
                response.SetResult(new XSafeZoneUserSignInStatus { Status = XSafeZoneUserStatuses.Pre }.Element);
            });

            var status = await channel.Endpoint1.AsSafeZoneUserClient().GetSignInStatusAsync(AsyncOptions.None);

            Assert.Equal("get", received.Type);
            // Asking without a zone leaves SafeZoneId unset in the request.
            Assert.Null(((XSafeZoneUserSignInStatus)received.RequestOrResponse).SafeZoneId);
            Assert.True(status.IsPre);
        }

        [Fact]
        public void PasswordFileSentToTheServerChecksTheSamePasswordOnly()
        {
            var sent = SafeZoneUserPassword.CreatePassword("s3cret words");

            // Parses the XML text that would go to the server and turns it into a SCRAM password.
            var received = ((XSafeZoneUserPassword)XElement.Parse(sent.ToString())).ToScramPassword();

            Assert.True(received.Check("s3cret words"));
            // A string one character short fails the check.
            Assert.False(received.Check("s3cret word"));
        }
    }
}
