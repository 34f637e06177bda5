/*
 * Models a WebSocket close message as a two-byte big-endian status code followed by an optional
 * UTF-8 reason. Read parses one from a reader given the reason's byte length, Write and Length
 * serialize it, and ToPacket wraps its bytes in a Close-opcode packet.
 */
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.WebSockets
{
	/// <summary>
	/// Representation of a WebSocket close message.
	/// </summary>
	public class WebSocketClose : IBinary
	{
		public static WebSocketClose Read([NotNull] BinaryReader reader, Int32 descriptionLength)
		{
			return new WebSocketClose(reader, descriptionLength);
		}

		public WebSocketClose(WebSocketCloseStatus status, String description)
		{
			Status = status;
			Description = description;
		}

		private WebSocketClose(BinaryReader reader, Int32 descriptionLength)
		{
			Status = (WebSocketCloseStatus)reader.ReadBigInt16();

			// A length of zero or less leaves Description null, so Length then counts only the two
			// status bytes.
			if (descriptionLength > 0)
				Description = Encoding.UTF8.GetString(reader.ReadBytes(descriptionLength));
		}

		public String Description { get; }

		public WebSocketCloseStatus Status { get; }

		public WebSocketPacket ToPacket(Boolean maskPayload) =>
			new WebSocketPacket(WebSocketOpCode.Close, true, maskPayload, this.ToBytes());

		#region IBinary STM
		public void Write([NotNull] BinaryWriter writer)
		{
			writer.WriteBig((Int16)Status);

			if (Description != null)
				writer.Write(Encoding.UTF8.GetBytes(Description));
		}

		/// <summary>
		/// Counts encoded bytes, not characters: status plus description "bye" gives 2 + 3 = 5.
		/// </summary>
		public Int32 Length => 2 + (Description != null ? Encoding.UTF8.GetByteCount(Description) : 0);
		#endregion
	}
}
