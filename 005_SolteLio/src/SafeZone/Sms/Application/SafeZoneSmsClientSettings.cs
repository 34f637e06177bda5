/*
 * Holds what an SMS client is built from: the SMS provider, a credentials provider, a certificate
 * and an optional list of recipients. All four are set once in the constructor and are read-only
 * afterward.
 */
using System.Security.Cryptography.X509Certificates;
using SolteLio.Telephony;

namespace SolteLio.SafeZone.Sms.Application {
    public class SafeZoneSmsClientSettings : Settings {
        string? languageCode;

        public SafeZoneSmsClientSettings([NotNull] ISmsProvider smsProvider, [NotNull] SafeZoneSmsCredentialsProvider credentialsProvider,
            [NotNull] X509Certificate certificate, IEnumerable<string>? recipients) {
            SmsProvider = smsProvider;
            CredentialsProvider = credentialsProvider;
            Certificate = certificate;
            Recipients = recipients;
        }

        public X509Certificate Certificate { get; }
        public SafeZoneSmsCredentialsProvider CredentialsProvider { get; }
        /// <summary>
        /// This is the only value that can change after construction, and it stays null until it is
        /// assigned.
        /// </summary>
        public string? LanguageCode { get => languageCode; set { this.languageCode = value; } }
        public IEnumerable<string>? Recipients { get; }
        public ISmsProvider SmsProvider { get; }
    }
}
