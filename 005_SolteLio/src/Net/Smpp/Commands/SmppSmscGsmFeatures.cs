/*
 * GSM feature bits of the SMPP esm_class byte: bit 6 (64) for UDHI and bit 7 (128) for the reply
 * path.
 */
using System;

namespace SolteLio.Net.Smpp.Commands
{
    [Flags]
    public enum SmppSmscGsmFeatures
    {
        None = 0,

        Udhi = 1 << 6,

        ReplyPath = 1 << 7,

        /// <summary>
        /// 64 + 128 = 192, the same value as Udhi | ReplyPath.
        /// </summary>
        UdhiAndReplyPath = (1 << 6) + (1 << 7)
    }
}
