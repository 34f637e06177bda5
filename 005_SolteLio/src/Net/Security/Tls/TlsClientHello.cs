/*
 * Builds and parses the TLS ClientHello handshake body: a protocol version, a client random, a
 * session id, and three length-prefixed vectors holding two-byte cipher suite codes, one-byte
 * compression methods and extensions. FromHandshake checks the handshake type and hands the body's
 * reader to the private constructor, which reads the fields in wire order. The public constructor
 * instead copies the caller's sequences into arrays. ToHandshake writes the same fields in the
 * same order, sizes its buffer from Length, and leaves out the extensions vector when there are
 * none, matching the reader, which treats a body that has already ended as having no extensions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    // https://tools.ietf.org/html/rfc5246#section-7.4.1.2

    public class TlsClientHello
    {
        public static readonly int CipherSuiteCodeVectorLength;
        /// <summary>
        /// Maximum vector body sizes in bytes; 65534 bytes leaves room for 32767 two-byte cipher
        /// suite codes.
        /// </summary>
        public const int MaxCipherSuiteCodesLength = 65534;
        public static readonly int CompressionAlgorithmsVectorLength;
        public const int MaxCompressionAlgorithmsLength = 255;
        public static readonly int ExtensionsVectorLength;
        public const int MaxExtensionsLength = 65535;

        readonly TlsCipherSuiteCode[] _cipherSuitesCodes;
        readonly TlsCompressionAlgorithm[] _compressionAlgorithms;
        readonly TlsExtension[] _extensions;

        static TlsClientHello() {
            CipherSuiteCodeVectorLength = TlsVectors.GetVariableLength(MaxCipherSuiteCodesLength);
            CompressionAlgorithmsVectorLength = TlsVectors.GetVariableLength(MaxCompressionAlgorithmsLength);
            ExtensionsVectorLength = TlsVectors.GetVariableLength(MaxExtensionsLength);
        }

        public static TlsClientHello FromHandshake([NotNull] TlsHandshake handshake)
        {
            // Any handshake whose type is not ClientHello is rejected before its body is parsed.
            Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.ClientHello);

            using (var reader = handshake.Body.CreateReader())
                return new TlsClientHello(reader);
        }

        public TlsClientHello([NotNull] TlsProtocolVersion protocolVersion, [NotNull] TlsRandom random, [NotNull] TlsSessionId sessionId, [NotEmpty] IEnumerable<TlsCipherSuiteCode> cipherSuiteCodes, [NotEmpty] IEnumerable<TlsCompressionAlgorithm> compressionAlgorithms, [NotNull] IEnumerable<TlsExtension> extensions)
        {
            ProtocolVersion = protocolVersion;
            Random = random;
            SessionId = sessionId;
            _cipherSuitesCodes = cipherSuiteCodes.ToArray();
            _compressionAlgorithms = compressionAlgorithms.ToArray();
            _extensions = extensions.ToArray();
        }

        TlsClientHello(BinaryReader reader)
        {
            ProtocolVersion = TlsProtocolVersion.Read(reader);
            Random = TlsRandom.Read(reader);
            SessionId = TlsSessionId.Read(reader);

            // The prefix counts bytes, not entries: each code is a big-endian two-byte value, so a
            // length of 8 gives 4 codes.
            var cipherSuiteCodesLength = reader.ReadVectorLength(MaxCipherSuiteCodesLength);
            var cipherSuiteCodesCount = cipherSuiteCodesLength / 2;

            _cipherSuitesCodes = new TlsCipherSuiteCode[cipherSuiteCodesCount];
            for (var i = 0; i < cipherSuiteCodesCount; i++)
                _cipherSuitesCodes[i] = (TlsCipherSuiteCode)reader.ReadBigUInt16();

            // Each compression method takes one byte, so the byte length is also the entry count.
            var compressionAlgorithmsLength = reader.ReadVectorLength(MaxCompressionAlgorithmsLength);

            _compressionAlgorithms = new TlsCompressionAlgorithm[compressionAlgorithmsLength];
            for (var i = 0; i < compressionAlgorithmsLength; i++)
                _compressionAlgorithms[i] = (TlsCompressionAlgorithm)reader.ReadByte();

            // The extensions block is optional on the wire; if the body ends right after the
            // compression methods, no prefix is read and the message has no extensions.
            if (reader.BaseStream.Remaining() == 0)
            {
                _extensions = Array.Empty<TlsExtension>();
                return;
            }

            var extensionsLength = reader.ReadVectorLength(MaxExtensionsLength);
            var extensions = new List<TlsExtension>();

            // Extensions are read one at a time, and their lengths are subtracted from the
            // declared block size until it reaches zero, because each extension's size is only
            // known once it has been read.
            while (extensionsLength > 0)
            {
                var extension = TlsExtension.Read(reader);
                extensions.Add(extension);

                extensionsLength -= extension.Length;
            }

            _extensions = extensions.ToArray();
        }

        public IEnumerable<TlsCipherSuiteCode> CipherSuitesCodes => _cipherSuitesCodes;

        public IEnumerable<TlsCompressionAlgorithm> CompressionAlgorithms => _compressionAlgorithms;

        public IEnumerable<TlsExtension> Extensions => _extensions;

        /// <summary>
        /// Serialized body size, used as ToHandshake's buffer capacity. The 34 covers the two-byte
        /// version and the 32-byte random; for example, 4 cipher suites add 8 bytes and one
        /// compression method adds 1 byte, each plus its vector's prefix width.
        /// </summary>
        public int Length => 34 + SessionId.Length +
                             CipherSuiteCodeVectorLength + _cipherSuitesCodes.Length * 2 +
                             CompressionAlgorithmsVectorLength + _compressionAlgorithms.Length +
                             ExtensionsVectorLength + _extensions.Sum(x => x.Length);

        public TlsProtocolVersion ProtocolVersion { get; }

        public TlsRandom Random { get; }

        public TlsSessionId SessionId { get; }

        public TlsHandshake ToHandshake()
        {
            using (var stream = new BytesMemoryStream(Length))
            using (var writer = new BytesBinaryWriter(stream))
            {
                writer.Write(ProtocolVersion);
                writer.Write(Random);
                writer.Write(SessionId);

                writer.WriteVectorLength(_cipherSuitesCodes.Length * 2, MaxCipherSuiteCodesLength);
                _cipherSuitesCodes.ForEach(x => writer.WriteBig((ushort)x));

                writer.WriteVectorLength(_compressionAlgorithms.Length, MaxCompressionAlgorithmsLength);
                _compressionAlgorithms.ForEach(x => writer.Write((byte)x));

                // Matches the reader: with no extensions nothing is written here, so the body ends
                // after the compression methods.
                if (_extensions.Length > 0)
                {
                    writer.WriteVectorLength(_extensions.Sum(x => x.Length), MaxExtensionsLength);
                    writer.Write(_extensions);
                }

                writer.Flush();

                return new TlsHandshake(TlsHandshakeType.ClientHello, Bytes.Read(stream, true));
            }
        }
    }
}
