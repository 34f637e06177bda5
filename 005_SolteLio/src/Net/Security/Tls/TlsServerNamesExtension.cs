/*
 * Holds the list of server names carried by the TLS server-name extension and converts between it
 * and a generic TlsExtension. Reading takes a 2-byte list length, then parses names until their
 * summed Length uses it up. Writing emits that same sum before the names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsServerNamesExtension : IBinary
    {
        public const int MaxNamesLength = ushort.MaxValue;

        public static readonly int NamesVectorLength = TlsVectors.GetVariableLength(MaxNamesLength);

        private readonly TlsServerName[] _names;


        public static TlsServerNamesExtension FromExtension([NotNull] TlsExtension extension)
        {
            // Rejects an extension of any other type before its data is parsed.
            Validate.Argument.IsEqualTo(nameof(extension) + "." + nameof(TlsExtension.Type), extension.Type, TlsExtensionType.ServerName);

            using (var reader = extension.Data.CreateReader())
            {
                return new TlsServerNamesExtension(reader);
            }
        }

        public static TlsServerNamesExtension Read([NotNull] BinaryReader reader)
        {
            return new TlsServerNamesExtension(reader);
        }


        private TlsServerNamesExtension(BinaryReader reader)
        {
            var length = reader.ReadVectorLength(MaxNamesLength);
            var names = new List<TlsServerName>();

            // Each name reports its own encoded size, so subtracting it tracks how many list bytes
            // remain. A list length of 14 holding one 11-byte host name ends after one pass.
            while (length > 0)
            {
                var name = TlsServerName.Read(reader);
                names.Add(name);
                length -= name.Length;
            }

            _names = names.ToArray();
        }

        public TlsServerNamesExtension([NotNull] IEnumerable<TlsServerName> names)
        {
            _names = names.ToArray();
        }


        public IEnumerable<TlsServerName> NamedCurves => _names;


        public TlsExtension ToExtension()
        {
            return new TlsExtension(TlsExtensionType.ServerName, this.ToBytes());
        }

        public void Write([NotNull] BinaryWriter writer)
        {
            // The prefix must equal the bytes the names then write, which is why it sums their
            // Length values.
            writer.WriteVectorLength(_names.Sum(x => x.Length), MaxNamesLength);
            writer.Write(_names);
        }

        /// <summary>
        /// The two prefix bytes plus the size of every name.
        /// </summary>
        public int Length => NamesVectorLength + _names.Sum(x => x.Length);
    }
}
