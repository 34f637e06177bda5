using System;
using System.IO;
using SolteLio.Net.Ntp;
using Xunit;

namespace SolteLio.Tests.Net.Ntp
{
    public class NtpPacketTests
    {
        [Fact]
        public void ReplyGivesOffsetAndDelayFromItsFourTimestamps()
        {
            // Client sends at t1, server receives at t1 + 5 s and answers at t1 + 6 s, client gets
            // the answer at t1 + 10 s: offset ((5) + (6 - 10)) / 2 = 0.5 s, delay 10 - 1 = 9 s.
            var t1 = new DateTimeOffset(2026, 12, 13, 12, 0, 0, TimeSpan.Zero);
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(new byte[] { 0x24, 1, 6, 0xEC });  // version 4, server, stratum 1
            writer.Write(new byte[12]);                     // root delay, root dispersion, reference id
            new NtpTimestamp(t1).Write(writer);             // reference
            new NtpTimestamp(t1).Write(writer);             // origin
            new NtpTimestamp(t1.AddSeconds(5)).Write(writer);
            new NtpTimestamp(t1.AddSeconds(6)).Write(writer);
            stream.Position = 0;

            var packet = NtpPacket.Read(new BinaryReader(stream), t1.AddSeconds(10));

            Assert.Equal(NtpMode.Server, packet.Mode);
            Assert.Equal(t1, packet.OriginTimestamp);
            Assert.Equal(0.5, packet.SystemClockOffset.TotalSeconds, 3);
            Assert.Equal(9, packet.RoundTripDelay.TotalSeconds, 3);
        }
    }
}
