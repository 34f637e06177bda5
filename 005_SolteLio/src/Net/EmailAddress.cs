using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.Net
{
    /// <summary>
    /// An e-mail address, local-part@domain. Parsing refuses an address without exactly one
    /// separating '@' before a valid <see cref="DomainName"/>, with a local part that is empty,
    /// longer than 64 characters, starts or ends with a dot or has two dots in a row, or holds a
    /// character other than a letter, digit or one of !#$%&amp;'*+/=?^_`{|}~.- ; and an address longer
    /// than 254 characters.
    /// </summary>
    public sealed class EmailAddress : IEquatable<EmailAddress>
    {
        /// <summary>
        /// A loose pattern of an address, for forms that check as the user types.
        /// </summary>
        public const string BasicRegexPattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";

        public const int MaxLength = 254;
        public const int MaxLocalPartLength = 64;

        private const string LocalPartSymbols = "!#$%&'*+/=?^_`{|}~-";

        private EmailAddress(string localPart, DomainName domain)
        {
            LocalPart = localPart;
            DomainName = domain;
        }

        public string LocalPart { get; }

        public DomainName DomainName { get; }

        /// <summary>
        /// The local part as it is read and shown (this type keeps it in its Unicode form).
        /// </summary>
        public string UnicodeLocalPart => LocalPart;

        /// <summary>
        /// The address with its domain in ASCII ("xn--") form.
        /// </summary>
        public string Ascii => LocalPart + "@" + DomainName.Ascii;

        /// <summary>
        /// The address with its domain in Unicode form.
        /// </summary>
        public string Unicode => LocalPart + "@" + DomainName.Unicode;

        public static explicit operator EmailAddress(System.Xml.Linq.XElement value)
        {
            return value == null ? null : Parse(value.Value);
        }

        public static implicit operator string(EmailAddress value) => value?.ToString();

        public static explicit operator EmailAddress(string value) => value == null ? null : Parse(value);

        public static EmailAddress Parse([NotNull] string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            if (!TryParse(value, out var emailAddress))
                throw new FormatException($"'{value}' is not a valid e-mail address.");

            return emailAddress;
        }

        public static bool TryParse(string value, out EmailAddress emailAddress)
        {
            emailAddress = null;
            if (string.IsNullOrEmpty(value) || value.Length > MaxLength)
                return false;

            int at = value.IndexOf('@');
            if (at <= 0 || at != value.LastIndexOf('@'))
                return false;

            string localPart = value.Substring(0, at);
            if (!IsValidLocalPart(localPart))
                return false;

            if (!DomainName.TryParse(value.Substring(at + 1), out var domain))
                return false;

            emailAddress = new EmailAddress(localPart, domain);
            return true;
        }

        private static bool IsValidLocalPart(string localPart)
        {
            if (localPart.Length > MaxLocalPartLength)
                return false;

            if (localPart[0] == '.' || localPart[localPart.Length - 1] == '.' || localPart.Contains(".."))
                return false;

            foreach (var c in localPart)
            {
                if (!char.IsLetterOrDigit(c) && c != '.' && LocalPartSymbols.IndexOf(c) < 0)
                    return false;
            }

            return true;
        }

        public bool Equals(EmailAddress other) =>
            other != null && string.Equals(LocalPart, other.LocalPart, StringComparison.Ordinal) && DomainName.Equals(other.DomainName);

        public override bool Equals(object obj) => Equals(obj as EmailAddress);

        public override int GetHashCode() => HashCode.Combine(StringComparer.Ordinal.GetHashCode(LocalPart), DomainName.GetHashCode());

        public override string ToString() => Unicode;
    }
}
