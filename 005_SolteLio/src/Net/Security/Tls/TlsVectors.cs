/*
 * Helpers for TLS vector length prefixes. GetVariableLength picks the prefix size from a maximum
 * length, and GetLengthBytes writes a length in that many big-endian bytes.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public static class TlsVectors
    {
        public static byte[] GetLengthBytes(int length, [GreaterThan(0)] int maxLength)
        {
            Validate.Argument.IsInsideInclusiveBounds(nameof(length), length, 0, maxLength);

            var result = new byte[GetVariableLength(maxLength)];
            var lengthBytes = BitConverter.GetBytes(length);

            for (var i = 0; i < result.Length; i++)
            {
                // On a little-endian host BitConverter puts the low byte first, so taking the
                // bytes backwards gives big-endian order. A length of 300 with a 65535 maximum
                // yields 0x01 0x2C.
                result[i] = lengthBytes[result.Length - 1 - i];
            }

            return result;
        }

        public static int GetVariableLength([GreaterThan(0)] int maxLength)
        {
            if (maxLength <= byte.MaxValue)
                return 1;

            if (maxLength <= ushort.MaxValue)
                return 2;

            if (maxLength >> 16 <= byte.MaxValue)
                return 3;

            return 4;
        }
    }
}
