/*
 * Models one entry of a TLS server-name list, either built from a host name or read from a stream.
 * On the wire it is a type byte followed by a vector with a 2-byte length prefix, and only the
 * host-name type is accepted. Read names are kept in the Unicode form from DomainName. Write and
 * Length both use the ASCII form, so the reported size matches the bytes written.
 */
using System;
using System.IO;
using System.Text;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsServerName : IBinary
    {
        public const int MaxServerNameLength = ushort.MaxValue;

        /// <summary>
        /// 65535 fits in two bytes, so the name's length prefix is 2 bytes.
        /// </summary>
        public static readonly int ServerNameVectorLength = TlsVectors.GetVariableLength(MaxServerNameLength);


        public static TlsServerName FromHostName([NotEmpty] string hostName)
        {
            return new TlsServerName(hostName);
        }

        public static TlsServerName Read([NotNull] BinaryReader reader)
        {
            return new TlsServerName(reader);
        }


        private TlsServerName(string hostName)
        {
            Type = TlsServerNameType.HostName;
            HostName = hostName;
        }

        private TlsServerName(BinaryReader reader)
        {
            var type = (TlsServerNameType)reader.ReadByte();
            switch (type)
            {
                case TlsServerNameType.HostName:
                    HostName = DomainName.Parse(reader.ReadVectorBytes(MaxServerNameLength).GetUtf8String()).Unicode;
                    break;
                default:
                    // Any type byte other than host name stops parsing, since its payload layout
                    // is unknown here.
                    throw new InvalidDataException(Culture.Current($"Unsupported name type: {type}"));
            }
        }


        public string HostName { get; }

        public TlsServerNameType Type { get; }


        public void Write([NotNull] BinaryWriter writer)
        {
            writer.Write((byte)Type);
            writer.WriteVector(Encoding.UTF8.GetBytes(DomainName.Parse(HostName).Ascii), MaxServerNameLength);
        }

        /// <summary>
        /// The type byte, plus the 2-byte prefix, plus the encoded name; an 11-byte name gives 14.
        /// </summary>
        public int Length => 1 + ServerNameVectorLength + Encoding.UTF8.GetByteCount(DomainName.Parse(HostName).Ascii);
    }
}
