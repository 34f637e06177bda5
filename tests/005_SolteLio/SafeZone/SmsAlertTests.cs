using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using SolteLio.Geography;
using SolteLio.SafeZone.Sms.Application;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class SmsAlertTests
    {
        private sealed class Credentials : SafeZoneSmsCredentialsProvider
        {
            public override bool TryGet(out Bytes key, out Bytes secret)
            {
                key = new Bytes(1, 2, 3);
                secret = new Bytes(7, 20);
                return true;
            }
        }

        private sealed class SentTexts : ISmsProvider
        {
            public List<string> Bodies { get; } = new List<string>();
            public bool IsEnabled => true;

            public Task<SmsSendResult> SendSmsAsync(IEnumerable<string> recipients, string body, AsyncOptions asyncOptions)
            {
                Bodies.Add(body);
                return Task.FromResult(SmsSendResult.Queued);
            }
        }

        [Fact]
        public async Task SmsAlertIsEncryptedForTheServerWithBoundedWholeNumberAccuracies()
        {
            using var rsa = RSA.Create(2048);
            using var certificate = new CertificateRequest("CN=sms", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            var texts = new SentTexts();
            var client = new SafeZoneSmsClient(new SafeZoneSmsClientSettings(texts, new Credentials(), certificate, new[] { "1234" }));
            var id = Guid.NewGuid();
            var fix = new GeoLocation(59.91, 10.75, new DateTimeOffset(2026, 3, 1, 8, 30, 15, 600, TimeSpan.Zero),
                40000, null, 12.7, null, null, null, null, null, null);

            await client.AlertAsync(id, "panic", fix, false, AsyncOptions.None);

            var alert = SafeZoneSmsRequest.FromEncryptedGsmString(Assert.Single(texts.Bodies), certificate).Alert;
            Assert.Equal(id, alert.Id);
            Assert.Equal("panic", alert.Type);
            Assert.Equal(new DateTimeOffset(2026, 3, 1, 8, 30, 15, TimeSpan.Zero), alert.Timestamp);
            Assert.Equal(short.MaxValue, alert.Altitude);
            Assert.Equal((short)12, alert.HorizontalAccuracy);
            Assert.Null(alert.VerticalAccuracy);
        }
    }
}
