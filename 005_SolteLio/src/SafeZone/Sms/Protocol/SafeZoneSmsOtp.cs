namespace SolteLio.SafeZone.Sms.Protocol {
    /// <summary>
    /// Generator and verifier must agree on these values, or codes never match.
    /// </summary>
    public static class SafeZoneSmsOtp {
        /// <summary>
        ///     Gets the parameters to use during OTP generation and verification.
        /// </summary>
        public const int Digits = 8;

        /// <summary>
        /// Period is the validity window and Step the code interval, so 30 steps of one minute fit
        /// in a window.
        /// </summary>
        public static readonly TimeSpan Period = TimeSpan.FromMinutes(30);
        public static readonly TimeSpan Step = TimeSpan.FromMinutes(1);
    }
}
