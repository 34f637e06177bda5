/*
 * Pairs a frame header with its payload and handles masking. The value-based constructor can mask
 * the payload with a fresh random key and then builds a matching header. The header-based
 * constructor applies the header's own key to the given payload. Write emits the header and then
 * the payload.
 */
using SolteLio.IO;
using SolteLio.Security.Cryptography;
using PostSharp.Patterns.Contracts;

using System;
using System.IO;

namespace SolteLio.Net.WebSockets
{
	// References
	//
	// https://tools.ietf.org/html/rfc6455#section-5.2
	public class WebSocketPacket : IBinary
	{
		private static readonly SecureRandomNumberGenerator Rng = new SecureRandomNumberGenerator();

		private static Bytes GenerateMask()
		{
			var maskBytes = new Byte[4];
			Rng.GetBytes(maskBytes);

			return new Bytes(maskBytes);
		}

		/// <summary>
		/// Key byte ii % 4 cycles through the 4-byte key. XOR with the same key twice restores the
		/// input, so this one routine both masks and unmasks.
		/// </summary>
		private static void MaskData(Byte[] buffer, Bytes mask)
		{
			for (var ii = 0; ii < buffer.Length; ii++)
			{
				buffer[ii] = (Byte)(buffer[ii] ^ mask[ii % 4]);
			}
		}

		public WebSocketPacket([NotNull] WebSocketHeader header, [NotNull] Bytes payload)
		{
			if (header.MaskingKey != null)
			{
				var data = payload.ToArray();
				var mask = header.MaskingKey;
				WebSocketPacket.MaskData(data, mask);
				payload = new Bytes(data);
			}

			this.Header = header;
			this.Payload = payload;
		}

		public WebSocketPacket(WebSocketOpCode opCode, Boolean isFinal, Boolean maskPayload, [NotNull] Bytes payload)
		{
			Bytes maskingKey = null;

			if (maskPayload)
			{
				var data = payload.ToArray();
				var mask = WebSocketPacket.GenerateMask();
				WebSocketPacket.MaskData(data, mask);
				payload = new Bytes(data);
				maskingKey = mask;
			}

			// Masking leaves the length unchanged, so the header's length is correct for the
			// stored payload.
			this.Header = new WebSocketHeader(opCode, isFinal, maskingKey, payload.Length);
			this.Payload = payload;
		}

		public WebSocketHeader Header { get; }

		public Bytes Payload { get; }

		public void Write([NotNull] BinaryWriter writer)
		{
			writer.Write((IBinary)this.Header);
			writer.Write(this.Payload);
		}

		public Int32 Length => this.Header.Length + this.Payload.Length;
	}
}
