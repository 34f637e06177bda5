// Stand-in for the apps' message server: accepts the apps' streams on loopback with 005's own receiver side, answers each query through the areas' handlers, and prints each stanza in and out as one line.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Acceptors;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Anonymous;
using SolteLio.Messaging.Modules.Sasl.Protocol.Scram;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.IO;
using SolteLio.Threading.Tasks;

namespace MessageServer
{
	// An area of the server (users, alerts, check-ins…) registers its answers when the server is made.
	public interface IArea
	{
		void Register (MessageServer server);
	}

	// One signed-in stream.
	public class Session
	{
		internal Session (MessageServer server, IXStream stream) { Server = server; Stream = stream; }

		public MessageServer Server { get; }
		public IXStream Stream { get; }
		public XId From => Stream.To;

		// Sends a stanza the server starts (a message or an event) to this session.
		public Task SendAsync (XStanza stanza) => Server.WriteAsync (this, stanza);
	}

	public partial class MessageServer : IDisposable
	{
		public static readonly XServerId ServerId = (XServerId) "soltelio.local";

		public MessageServer (ServerData data, TextWriter log)
		{
			Data = data;
			_log = log;
			Accounts = new Accounts (data);
			foreach (var type in typeof (MessageServer).Assembly.GetTypes ().Where (t => typeof (IArea).IsAssignableFrom (t) && t.IsClass && !t.IsAbstract))
				((IArea) Activator.CreateInstance (type)).Register (this);
		}

		public ServerData Data { get; }
		public Accounts Accounts { get; }
		public IPEndPoint Endpoint { get; } = new IPEndPoint (IPAddress.Loopback, 5222);

		// Every stanza the apps sent, in order, so a run (or a test) can see what was received.
		public ConcurrentQueue<XStanza> Received { get; } = new ConcurrentQueue<XStanza> ();
		public IEnumerable<Session> Sessions => _sessions.Keys;

		// Every upload over HTTP (a user's photo, a chat photo): its path and bytes, in order.
		public ConcurrentQueue<(string Path, byte [] Body)> Uploads { get; } = new ConcurrentQueue<(string, byte [])> ();

		// Answers a query whose request or response element has this name; the answer is the whole reply.
		public void Answer (XName name, Func<Session, XQuery, XQuery> answer) => _answers [name] = answer;

		// Takes a stanza that is not a query (a message, a presence).
		public void Take (Func<Session, XStanza, bool> take) => _takes.Add (take);

		public void Start ()
		{
			_rsa = RSA.Create (2048);
			_certificate = new CertificateRequest ("CN=" + ServerId, _rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
				.CreateSelfSigned (DateTimeOffset.UtcNow.AddDays (-1), DateTimeOffset.UtcNow.AddYears (1));
			var authenticators = new SaslAuthenticatorCollection (new ISaslAuthenticator [] {
				new AnonymousAuthenticator (ServerId), new ScramAuthenticator (Accounts, Accounts), new JwtAuthenticator (Accounts) });
			// The receiver stream adds SASL, bind and keepalive receivers itself; keepalive is offered only when allowed.
			var settings = new XReceiverStreamSettings (ServerId, _certificate, new BindProvider (), authenticators) { IsKeepaliveAllowed = true };
			_acceptor = new XTcpAcceptor (new XTcpAcceptorSettings (Endpoint) {
				StreamFactory = (s, socket) => new PlainReceiverStream (new NetworkStream (socket, true), s)
			});
			_ = Task.Run (async () => {
				while (!_stop.IsCancellationRequested) {
					IXStream stream;
					try {
						stream = await _acceptor.AcceptAsync (settings, new AsyncOptions (_stop.Token));
					} catch (Exception) when (_stop.IsCancellationRequested) {
						return;
					}
					_ = Task.Run (() => ServeAsync (stream));
				}
			});
			// A GET is the identity provider's page or a chat photo asked for; a PUT or POST an upload, which the chat takes when it is a room's photo.
			_webSockets = WebSockets.Listen (settings, ServeAsync, (request, body) => {
				var path = request [0].Split (' ') [1];
				if (request [0].StartsWith ("GET /saml?", StringComparison.Ordinal)) {
					var page = Saml.Page (path);
					Log ($"get {path} {(page == null ? "not found" : "page")}");
					return (page, "text/html; charset=utf-8");
				}
				if (request [0].StartsWith ("GET ", StringComparison.Ordinal)) {
					var file = Chat.Download (path);
					Log ($"get {path} {(file == null ? "not found" : file.Length + " bytes")}");
					return (file, null);
				}
				Uploads.Enqueue ((path, body));
				Log ($"put {path} {body.Length} bytes");
				Chat.Upload (request, body);
				return (new byte [0], null);
			}, _stop.Token);
		}

		async Task ServeAsync (IXStream stream)
		{
			var session = new Session (this, stream);
			try {
				await stream.OpenAsync (new AsyncOptions<XStreamOpenProgressInfo> (new AsyncOptions (_stop.Token)));
				_sessions [session] = true;
				Log ($"open {stream.To}");
				while (!_stop.IsCancellationRequested) {
					var stanzas = (await stream.ReadAsync (1, new AsyncOptions (_stop.Token))).ToArray ();
					if (stanzas.Length == 0)
						break;
					foreach (var stanza in stanzas) {
						Received.Enqueue (stanza);
						Log ("in  " + OneLine (stanza));
						var reply = Reply (session, stanza);
						if (reply != null)
							await WriteAsync (session, reply);
					}
				}
			} catch (Exception e) {
				Log ($"closed {(_sessions.ContainsKey (session) ? stream.To.ToString () : "(not open)")}: {e.GetType ().Name}: {e.Message}");
			} finally {
				_sessions.TryRemove (session, out _);
				stream.Dispose ();
			}
		}

		XStanza Reply (Session session, XStanza stanza)
		{
			if (stanza.IsQuery) {
				var query = (XQuery) stanza;
				if (!query.IsRequest)
					return null;
				var name = query.RequestOrResponse?.Name;
				if (name == null)
					return query.ToResult ();
				// A request the jobs do not need gets an empty result of its own element, so no call waits forever.
				return _answers.TryGetValue (name, out var answer) ? answer (session, query) : query.ToResult (new XElement (name));
			}
			foreach (var take in _takes)
				if (take (session, stanza))
					break;
			return null;
		}

		internal async Task WriteAsync (Session session, XStanza stanza)
		{
			Log ("out " + OneLine (stanza));
			await session.Stream.WriteAsync (new [] { stanza }, AsyncOptions.None);
		}

		// One line of the log, as each stanza in and out is.
		public void Log (string line)
		{
			lock (_log)
				_log.WriteLine ($"{DateTime.Now:HH:mm:ss.fff} {line}");
		}

		static string OneLine (XStanza stanza) => ((XElement) stanza).ToString (SaveOptions.DisableFormatting);

		public void Dispose ()
		{
			_stop.Cancel ();
			foreach (var session in _sessions.Keys)
				session.Stream.Dispose ();
			_acceptor?.Dispose ();
			_webSockets?.Stop ();
			_certificate?.Dispose ();
			_rsa?.Dispose ();
		}

		readonly TextWriter _log;
		readonly Dictionary<XName, Func<Session, XQuery, XQuery>> _answers = new Dictionary<XName, Func<Session, XQuery, XQuery>> ();
		readonly List<Func<Session, XStanza, bool>> _takes = new List<Func<Session, XStanza, bool>> ();
		readonly ConcurrentDictionary<Session, bool> _sessions = new ConcurrentDictionary<Session, bool> ();
		readonly CancellationTokenSource _stop = new CancellationTokenSource ();
		XTcpAcceptor _acceptor;
		TcpListener _webSockets;
		X509Certificate2 _certificate;
		RSA _rsa;

		// The receiver stream without STARTTLS: offered, the client takes it and refuses this self-signed certificate.
		class PlainReceiverStream : XIOReceiverStream
		{
			public PlainReceiverStream (Stream stream, XReceiverStreamSettings settings) : base (stream, true, settings) { }
			public override bool SupportsStarttls => false;
		}
	}
}
