/*
 * Holds the Bluetooth service and characteristic ids, and the byte values, used to talk to the
 * VBttn device. The ids share one base and differ only in the last hex digit of their first group,
 * from F0 for the version service to F5 for verification.
 */
using System;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth.VBttn
{
    public static class VBttnBluetooth
    {
        public static class Services
        {
            public static class VersionService
            {
                public static readonly Guid Id = Guid.Parse("FFFFFFF0-00F7-4000-B000-000000000000");
            }
        }

        public static class Characteristics
        {
            public static class Verification
            {
                public static readonly Guid Id = Guid.Parse("FFFFFFF5-00F7-4000-B000-000000000000");
                /// <summary>
                /// Five-byte value paired with the verification characteristic id.
                /// </summary>
                public static readonly Bytes Value = new Bytes(0x80, 0xBE, 0xF5, 0xAC, 0xFF);
            }

            public static class Acknowledgement
            {
                public static readonly Guid Id = Guid.Parse("FFFFFFF3-00F7-4000-B000-000000000000");

                /// <summary>
                /// Byte values for the acknowledgement characteristic, where 0x00 clears and 0x01
                /// acknowledges.
                /// </summary>
                public const byte Clear = 0x00;
                public const byte Acknowledge = 0x01;
            }

            public static class UrgentAlert
            {
                public static readonly Guid Id = Guid.Parse("FFFFFFF3-00F7-4000-B000-000000000000");

                public const byte NoAlert = 0x00;
                public const byte ChirpThenAlternatingGreenRedLed = 0x01;
            }

            public static class DetectionConfiguration
            {
                public static readonly Guid Id = Guid.Parse("FFFFFFF2-00F7-4000-B000-000000000000");

                /// <summary>
                /// Each option is its own bit, so options combine by OR: button press plus fall
                /// detection is 0x01 | 0x04 = 0x05.
                /// </summary>
                public const byte EnableButtonPressDetection = 0x01;
                public const byte EnableButtonAlertDetection = 0x02;
                public const byte EnableFallEventDetection = 0x04;
                public const byte EnableHighGEventDetection = 0x08;
                public const byte EnableRawAccelerometerReporting = 0x10;
            }

            public static class DetectionNotification
            {
                public static readonly Guid Id = Guid.Parse("FFFFFFF4-00F7-4000-B000-000000000000");

                /// <summary>
                /// These are single codes rather than bits: 0x05 names a high-g event, and 0x02 has
                /// no name here.
                /// </summary>
                public const byte ButtonReleaseDetected = 0x00;
                public const byte ButtonPressDetected = 0x01;
                public const byte ButtonAlertDetected = 0x03;
                public const byte FallEventDetected = 0x04;
                public const byte HighGEventDetected = 0x05;
            }
        }
    }
}
