/*
 * Carries an NTP kiss code with an exception; each constructor stores the code, and Message
 * appends it in brackets on its own line.
 */
using System;
using static System.Environment;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    public class NtpException : Exception
    {
        public NtpException([NotEmpty] string kissCode)
        {
            KissCode = kissCode;
        }

        public NtpException([NotEmpty] string kissCode, string message) : base(message)
        {
            KissCode = kissCode;
        }

        public NtpException([NotEmpty] string kissCode, string message, Exception innerException) : base(message, innerException)
        {
            KissCode = kissCode;
        }


        public string KissCode { get; }

        /// <summary>
        /// For message "Busy" and code "RATE" this gives "Busy", a line break, then "[RATE]".
        /// </summary>
        public override string Message => base.Message + NewLine + "[" + KissCode + "]";
    }
}
