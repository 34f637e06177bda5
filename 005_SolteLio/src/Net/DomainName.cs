using PostSharp.Patterns.Contracts;
using System;
using System.Globalization;

namespace SolteLio.Net
{
    /// <summary>
    /// A DNS host name, held in both of its forms: <see cref="Ascii"/> (the IDNA "xn--" form used
    /// on the wire) and <see cref="Unicode"/>. Parsing refuses names whose ASCII form is longer than
    /// 253 characters, that have an empty label or one longer than 63 characters, or a label with
    /// a character other than a letter, digit or hyphen, or with a hyphen at either end.
    /// </summary>
    public sealed class DomainName : IEquatable<DomainName>
    {
        public const int MaxLength = 253;
        public const int MaxLabelLength = 63;

        private static readonly IdnMapping Idn = new IdnMapping { AllowUnassigned = false, UseStd3AsciiRules = true };

        private DomainName(string ascii, string unicode)
        {
            Ascii = ascii;
            Unicode = unicode;
        }

        /// <summary>
        /// The name in lower case ASCII, international labels in their "xn--" form.
        /// </summary>
        public string Ascii { get; }

        /// <summary>
        /// The name in lower case, international labels in their Unicode form.
        /// </summary>
        public string Unicode { get; }

        /// <summary>
        /// The labels of <see cref="Ascii"/>, from the host label to the top-level one.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> AsciiLabels => Ascii.Split('.');

        public static explicit operator DomainName(System.Xml.Linq.XElement value)
        {
            return value == null ? null : Parse(value.Value);
        }

        public static explicit operator DomainName(string value) => value == null ? null : Parse(value);

        public static bool operator ==(DomainName left, DomainName right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(DomainName left, DomainName right) => !(left == right);

        public static DomainName Parse([NotNull] string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            if (!TryParse(value, out var domainName))
                throw new FormatException($"'{value}' is not a valid domain name.");

            return domainName;
        }

        public static bool TryParse(string value, out DomainName domainName)
        {
            domainName = null;
            if (string.IsNullOrEmpty(value))
                return false;

            string ascii;
            try
            {
                ascii = Idn.GetAscii(value).ToLowerInvariant();
            }
            catch (ArgumentException)
            {
                return false;
            }

            if (ascii.Length > MaxLength)
                return false;

            foreach (var label in ascii.Split('.'))
            {
                if (!IsValidLabel(label))
                    return false;
            }

            domainName = new DomainName(ascii, Idn.GetUnicode(ascii));
            return true;
        }

        private static bool IsValidLabel(string label)
        {
            if (label.Length == 0 || label.Length > MaxLabelLength)
                return false;

            if (label[0] == '-' || label[label.Length - 1] == '-')
                return false;

            foreach (var c in label)
            {
                if (!(c >= 'a' && c <= 'z') && !(c >= '0' && c <= '9') && c != '-')
                    return false;
            }

            return true;
        }

        public bool Equals(DomainName other) => other != null && string.Equals(Ascii, other.Ascii, StringComparison.Ordinal);

        public override bool Equals(object obj) => Equals(obj as DomainName);

        public override int GetHashCode() => StringComparer.Ordinal.GetHashCode(Ascii);

        public override string ToString() => Unicode;
    }
}
