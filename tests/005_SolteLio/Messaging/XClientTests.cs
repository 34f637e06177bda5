using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Client;
using SolteLio.Messaging.Connectors;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.Messaging
{
    // The message-server stand-in listens on its one loopback port, as in the job tests, so this runs in their collection.
    [Collection("Dispatchers.Main")]
    public class XClientTests
    {
        private static readonly XName Ping = XName.Get("ping", "urn:test");

        private static XQuery NewQuery() =>
            new XQuery { To = MessageServer.MessageServer.ServerId, Id = new XStringId(), Type = "get", RequestOrResponse = new XElement(Ping) };

        private static async Task Until(Func<bool> condition)
        {
            for (var waited = 0; !condition() && waited < 600; waited++)
                await Task.Delay(50);
        }

        /// <summary>
        /// A sign-in as the apps do it: a query waits for the connection and its caller cancels it, the server refuses the wrong
        /// password (the client fails the queued writes, the cancelled one too), then the right password connects.
        /// </summary>
        [Fact]
        public async Task AQueryCancelledBeforeAWrongPasswordLeavesTheClientToConnectWithTheRightOne()
        {
            using var server = new MessageServer.MessageServer(
                MessageServer.ServerData.Load(Path.Combine(AppContext.BaseDirectory, "Jobs", "jobs-data.json")), TextWriter.Null);
            server.Start();
            var account = (XAccountId)Jobs.JobRun.Email;
            using var credentials = new SaslCredentialsProvider();
            var connector = new XTcpConnector(new XTcpConnectorSettings("localhost", server.Endpoint.Port) { PreferIPv4 = true });
            using var client = new XClient(new XClientSettings(MessageServer.MessageServer.ServerId, connector, credentials, false)
            {
                IsScarAllowed = true,
                IsTlsRequired = false
            });
            client.Start();

            // The connection waits for credentials; meanwhile the caller cancels its query, which stays in the write queue.
            using (var cancellation = new CancellationTokenSource())
            {
                var cancelled = client.QueryAsync(NewQuery(), new AsyncOptions(cancellation.Token));
                cancellation.Cancel();
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => cancelled);
            }

            credentials.SetCredentials(account, "wrong-password");
            await Until(() => credentials.CredentialsError != null);
            Assert.NotNull(credentials.CredentialsError);

            // The refusal fails what is queued until then; a later query waits for the right password's connection.
            credentials.SetCredentials(account, Jobs.JobRun.Password);
            await Until(() => client.IsConnected || client.IsFaulted);
            var result = await client.QueryAsync(NewQuery(), AsyncOptions.None).WaitAsync(TimeSpan.FromSeconds(30));

            Assert.Equal(Ping, result.RequestOrResponse.Name);
            Assert.False(client.IsFaulted);
        }
    }
}
