using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Net.Security.Tls;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.Net.Security.Tls
{
    public class TlsRecordStreamTests
    {
        private static TlsRecord Data(int length) => new TlsRecord(TlsRecordType.ApplicationData, TlsProtocolVersion.V12, new Bytes(new byte[length]));

        [Fact]
        public async Task ARecordOfOneFragmentAndFiveBytesGoesOutInTwoRecords()
        {
            var inner = new MemoryStream();
            using var stream = new TlsRecordStream(inner, true);

            await stream.SendAsync(Data(TlsRecord.MaxPlaintextFragmentLength + 5), AsyncOptions.None);

            Assert.Equal(2 * TlsRecord.HeaderLength + TlsRecord.MaxPlaintextFragmentLength + 5, inner.Length);
        }
    }
}
