/*
 * Holds a cipher key, MAC key and fixed IV together as read-only values set once in the
 * constructor.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsKeys
    {
        public TlsKeys([NotNull] Bytes cipherKey, [NotNull] Bytes macKey, [NotNull] Bytes fixedIV)
        {
            CipherKey = cipherKey;
            MacKey = macKey;
            FixedIV = fixedIV;
        }

        public Bytes CipherKey { get; }

        public Bytes FixedIV { get; }

        public Bytes MacKey { get; }
    }
}
