/*
 * Wraps an auth element in the SafeZone SMS namespace. It exposes a force value through Get and
 * Set, and key and secret values through GetElem and SetElem. KeyData and SecretData give byte
 * views of those values, stored as Base64. An empty array is written as "=" instead of an empty
 * string, and null is passed through as null.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Sms.Protocol {
    public class XSafeZoneSmsAuth : XFragment<XSafeZoneSmsAuth> {
        private static readonly XName KeyName = XSafeZoneSmsNames.Namespace.GetName("key");
        private static readonly XName SecretName = XSafeZoneSmsNames.Namespace.GetName("secret");

        /// <summary>
        /// Lists key before secret. This class never reads the array itself.
        /// </summary>
        [UsedImplicitly] static readonly XName[] ElementOrder = { KeyName, SecretName };

        /// <summary>
        /// Base64 of non-empty data is never a lone "=", so this marker cannot collide with real
        /// encoded data.
        /// </summary>
        const string EmptyDataString = "=";
        static readonly byte[] EmptyDataBytes = Array.Empty<byte>();
        static readonly XName ForceName = "force";

        public static readonly XName XName = XSafeZoneSmsNames.Namespace.GetName("auth");

        public static explicit operator XSafeZoneSmsAuth(XElement value) => Cast(value);

        public bool? Force {
            get => Get<bool?>(ForceName);
            set => Set(ForceName, value);
        }
        public string? Key {
            get => GetElem<string>(KeyName);
            set => SetElem(KeyName, value);
        }
        public byte[]? KeyData {
            get {
                var key = Key;
                // For example, "AQI=" decodes to {1, 2}. Null, "" and "=" all return the shared
                // empty array, so reading cannot tell a missing key from an empty one.
                return string.IsNullOrEmpty(key) || key == EmptyDataString? EmptyDataBytes : Convert.FromBase64String(key);
            }
            set {
                if (value == null) Key = null;
                else if (value.Length == 0) Key = EmptyDataString;
                else Key = Convert.ToBase64String(value);
            }
        }
        public string? Secret {
            get => GetElem<string>(SecretName);
            set => SetElem(SecretName, value);
        }
        public byte[] SecretData {
            get {
                var secret = Secret;
                return string.IsNullOrEmpty(secret) || secret == EmptyDataString ? EmptyDataBytes : Convert.FromBase64String(secret);
            }
            set {
                if (value == null) Secret = null;
                else if (value.Length == 0) Secret = EmptyDataString;
                else Secret = Convert.ToBase64String(value);
            }
        }
    }
}
