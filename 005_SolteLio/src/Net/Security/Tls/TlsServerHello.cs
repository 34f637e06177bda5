/*
 * Models the ServerHello handshake message: it either parses one from a handshake body or is built
 * from values, and it serializes back into a handshake. Fields use one fixed order for reading and
 * writing: version, random, session id, a big-endian 16-bit cipher suite code, one compression
 * byte, then the extensions block. Length predicts the serialized size so that ToHandshake can
 * size its buffer up front.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
	public class TlsServerHello
	{
		public const int MaxExtensionsLength = 65535;

		public static readonly int ExtensionsVectorLength;

		private readonly TlsExtension[] _extensions;

		public static TlsServerHello FromHandshake([NotNull] TlsHandshake handshake)
		{
			Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.ServerHello);

			using (var reader = handshake.Body.CreateReader())
			{
				return new TlsServerHello(reader);
			}
		}

		public TlsServerHello([NotNull] TlsProtocolVersion protocolVersion,
		                      [NotNull] TlsRandom random,
		                      [NotNull] TlsSessionId sessionId,
		                      TlsCipherSuiteCode cipherSuiteCode,
		                      TlsCompressionAlgorithm compressionAlgorithm,
		                      [NotNull] IEnumerable<TlsExtension> extensions)
		{
			this.ProtocolVersion = protocolVersion;
			this.Random = random;
			this.SessionId = sessionId;
			this.CipherSuitesCode = cipherSuiteCode;
			this.CompressionAlgorithm = compressionAlgorithm;
			_extensions = extensions.ToArray();
		}

		private TlsServerHello(BinaryReader reader)
		{
			this.ProtocolVersion = TlsProtocolVersion.Read(reader);
			this.Random = TlsRandom.Read(reader);
			this.SessionId = TlsSessionId.Read(reader);
			this.CipherSuitesCode = (TlsCipherSuiteCode) reader.ReadBigUInt16();
			this.CompressionAlgorithm = (TlsCompressionAlgorithm) reader.ReadByte();

			// Extensions are optional on the wire, so the block is read only if bytes remain after
			// the compression byte.
			if (reader.BaseStream.Remaining() == 0)
			{
				// no extensions
				_extensions = Array.Empty<TlsExtension>();
			}
			else
			{
				int extensionsByteLength = reader.ReadVectorLength(TlsServerHello.MaxExtensionsLength);
				var extensions = new List<TlsExtension>();
				// Whole extensions are read until their lengths add up to the declared block size.
				// For a 10-byte block holding extensions of 4 and 6 bytes, the counter goes 10, 6,
				// 0, and two extensions are read.
				while (extensionsByteLength > 0)
				{
					var extension = TlsExtension.Read(reader);
					extensions.Add(extension);
					extensionsByteLength -= extension.Length;
				}

				_extensions = extensions.ToArray();
			}
		}

		public TlsCipherSuiteCode CipherSuitesCode { get; }
		public TlsCompressionAlgorithm CompressionAlgorithm { get; }
		public IEnumerable<TlsExtension> Extensions => _extensions;
		/// <summary>
		/// The 34 bytes cover the version and random written before the session id, 2 covers the
		/// cipher suite code and 1 the compression byte. The extensions prefix is always counted
		/// because ToHandshake always writes it, even for an empty list.
		/// </summary>
		public int Length => 34 + this.SessionId.Length +
		                     2 + 1 + ExtensionsVectorLength +
		                     _extensions.Sum(x => x.Length);
		public TlsProtocolVersion ProtocolVersion { get; }
		public TlsRandom Random { get; }
		public TlsSessionId SessionId { get; }

		public TlsHandshake ToHandshake()
		{
			using (var memoryBuffer = new BytesMemoryStream(this.Length))
			{
				using (var writer = new BytesBinaryWriter(memoryBuffer))
				{
					writer.Write(this.ProtocolVersion);
					writer.Write(this.Random);
					writer.Write(this.SessionId);
					writer.WriteBig((ushort)this.CipherSuitesCode);
					writer.Write((byte)this.CompressionAlgorithm);
					writer.WriteVectorLength(_extensions.Sum(x => x.Length), TlsServerHello.MaxExtensionsLength);
					writer.Write(_extensions);
					// The writer is flushed before the stream is read back, so every written byte
					// is in the buffer.
					writer.Flush();

					return new TlsHandshake(TlsHandshakeType.ServerHello, Bytes.Read(memoryBuffer, true));
				}
			}
		}

		static TlsServerHello()
		{
			ExtensionsVectorLength = TlsVectors.GetVariableLength(MaxExtensionsLength);
		}
	}
}
