// Stand-in for the apps' message server: its WebSocket endpoint (ws://127.0.0.1:5080/api/ws, the local environment's), the same streams as over TCP on 005's own WebSocket receiver stream; a plain HTTP request on the same port is handed on: a PUT or POST (the user's photo, a chat photo) taken whole and answered 200, a GET (a chat photo, the identity provider's page) answered with what the server holds, else 404.
// The apps try TCP and WebSockets at once and report the first failure: without it a refused WebSocket connect hides a failed sign-in.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.WebSockets;

namespace MessageServer
{
	static class WebSockets
	{
		public static readonly IPEndPoint Endpoint = new IPEndPoint (IPAddress.Loopback, 5080);

		// Accepts connections until stopped; each upgraded connection is served as a stream.
		public static TcpListener Listen (XReceiverStreamSettings settings, Func<IXStream, Task> serve, Func<string [], byte [], (byte [] Body, string Type)> http, CancellationToken stop)
		{
			var listener = new TcpListener (Endpoint);
			listener.Start ();
			_ = Task.Run (async () => {
				while (!stop.IsCancellationRequested) {
					TcpClient client;
					try {
						client = await listener.AcceptTcpClientAsync (stop);
					} catch (Exception) {
						return;
					}
					_ = Task.Run (async () => {
						try {
							var socket = await UpgradeAsync (client.GetStream (), http, stop);
							if (socket == null) {
								client.Dispose ();
								return;
							}
							await serve (new XWebSocketReceiverStream (socket, true, settings));
						} catch (Exception) {
							client.Dispose ();
						}
					});
				}
			});
			return listener;
		}

		// The HTTP upgrade: the request's key is answered with its hash and the xmpp subprotocol. A request without a key is
		// plain HTTP: its body is read (its Content-Length) and handed on with its lines, then answered; no socket then.
		static async Task<WebSocket> UpgradeAsync (NetworkStream stream, Func<string [], byte [], (byte [] Body, string Type)> http, CancellationToken stop)
		{
			var request = new StringBuilder ();
			var one = new byte [1];
			while (!request.ToString ().EndsWith ("\r\n\r\n", StringComparison.Ordinal)) {
				if (await stream.ReadAsync (one, stop) == 0)
					throw new EndOfStreamException ();
				request.Append ((char) one [0]);
			}
			string key = null;
			var lines = request.ToString ().Split ("\r\n");
			foreach (var line in lines)
				if (line.StartsWith ("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase))
					key = line.Substring (line.IndexOf (':') + 1).Trim ();
			if (key == null) {
				var length = 0;
				foreach (var line in lines)
					if (line.StartsWith ("Content-Length:", StringComparison.OrdinalIgnoreCase))
						length = int.Parse (line.Substring (line.IndexOf (':') + 1).Trim ());
				var body = new byte [length];
				await stream.ReadExactlyAsync (body, stop);
				var (answer, type) = http (lines, body);
				await stream.WriteAsync (Encoding.ASCII.GetBytes ($"HTTP/1.1 {(answer == null ? "404 Not Found" : "200 OK")}\r\n{(type == null ? "" : $"Content-Type: {type}\r\n")}Content-Length: {answer?.Length ?? 0}\r\nConnection: close\r\n\r\n"), stop);
				await stream.WriteAsync (answer ?? new byte [0], stop);
				return null;
			}
			var accept = Convert.ToBase64String (SHA1.HashData (Encoding.ASCII.GetBytes (key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
			var response = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
				$"Sec-WebSocket-Accept: {accept}\r\nSec-WebSocket-Protocol: xmpp\r\n\r\n";
			await stream.WriteAsync (Encoding.ASCII.GetBytes (response), stop);
			return WebSocket.CreateFromStream (stream, new WebSocketCreationOptions { IsServer = true, SubProtocol = "xmpp" });
		}
	}
}
