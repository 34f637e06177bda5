using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	/// <summary>
	/// The names of the defined stream error conditions.
	/// </summary>
	public static class XStreamErrorNames
	{
		/// <summary>
		/// The entity has sent XML that cannot be processed.
		/// </summary>
		public static readonly XName BadFormat = XStreamNames.ErrorNamespace.GetName("bad-format");

		/// <summary>
		/// The entity has sent a namespace prefix that is not supported.
		/// </summary>
		public static readonly XName BadNamespacePrefix = XStreamNames.ErrorNamespace.GetName("bad-namespace-prefix");

		/// <summary>
		/// The peer closed the stream.
		/// </summary>
		public static readonly XName Closed = XStreamNames.ErrorNamespace.GetName("closed");

		/// <summary>
		/// A new stream has been initiated that conflicts with the existing stream.
		/// </summary>
		public static readonly XName Conflict = XStreamNames.ErrorNamespace.GetName("conflict");

		/// <summary>
		/// The entity has not generated any traffic over the stream for some period of time.
		/// </summary>
		public static readonly XName ConnectionTimeout = XStreamNames.ErrorNamespace.GetName("connection-timeout");

		/// <summary>
		/// The host the stream was opened to is no longer served here.
		/// </summary>
		public static readonly XName HostGone = XStreamNames.ErrorNamespace.GetName("host-gone");

		/// <summary>
		/// The host the stream was opened to is not served here.
		/// </summary>
		public static readonly XName HostUnknown = XStreamNames.ErrorNamespace.GetName("host-unknown");

		/// <summary>
		/// A stanza lacks a 'to' or 'from' attribute, or its value is not a valid id.
		/// </summary>
		public static readonly XName ImproperAddressing = XStreamNames.ErrorNamespace.GetName("improper-addressing");

		/// <summary>
		/// The server has a problem that keeps it from serving the stream.
		/// </summary>
		public static readonly XName InternalServerError = XStreamNames.ErrorNamespace.GetName("internal-server-error");

		/// <summary>
		/// The 'from' address does not match an authorized id.
		/// </summary>
		public static readonly XName InvalidFrom = XStreamNames.ErrorNamespace.GetName("invalid-from");

		/// <summary>
		/// The stream or dialback id is invalid.
		/// </summary>
		public static readonly XName InvalidId = XStreamNames.ErrorNamespace.GetName("invalid-id");

		/// <summary>
		/// The stream namespace or content namespace is not supported.
		/// </summary>
		public static readonly XName InvalidNamespace = XStreamNames.ErrorNamespace.GetName("invalid-namespace");

		/// <summary>
		/// The entity has sent invalid XML.
		/// </summary>
		public static readonly XName InvalidXml = XStreamNames.ErrorNamespace.GetName("invalid-xml");

		/// <summary>
		/// The entity has tried to send data before the stream has been authenticated.
		/// </summary>
		public static readonly XName NotAuthorized = XStreamNames.ErrorNamespace.GetName("not-authorized");

		/// <summary>
		/// The entity has sent XML that is not well-formed.
		/// </summary>
		public static readonly XName NotWellFormed = XStreamNames.ErrorNamespace.GetName("not-well-formed");

		/// <summary>
		/// The entity has violated a local service policy.
		/// </summary>
		public static readonly XName PolicyViolation = XStreamNames.ErrorNamespace.GetName("policy-violation");

		/// <summary>
		/// The server could not connect to a remote entity it needs.
		/// </summary>
		public static readonly XName RemoteConnectionFailed = XStreamNames.ErrorNamespace.GetName("remote-connection-failed");

		/// <summary>
		/// The server is closing the stream because new features or security must be negotiated.
		/// </summary>
		public static readonly XName Reset = XStreamNames.ErrorNamespace.GetName("reset");

		/// <summary>
		/// The server lacks the resources to serve the stream.
		/// </summary>
		public static readonly XName ResourceConstraint = XStreamNames.ErrorNamespace.GetName("resource-constraint");

		/// <summary>
		/// The entity has sent XML that the protocol does not allow (comments, processing instructions, DTDs).
		/// </summary>
		public static readonly XName RestrictedXml = XStreamNames.ErrorNamespace.GetName("restricted-xml");

		/// <summary>
		/// The stream must be opened to another host.
		/// </summary>
		public static readonly XName SeeOtherHost = XStreamNames.ErrorNamespace.GetName("see-other-host");

		/// <summary>
		/// The WebSocket stream must be opened at another URI.
		/// </summary>
		public static readonly XName SeeOtherUri = XStreamNames.ErrorNamespace.GetName("see-other-uri");

		/// <summary>
		/// The server is being shut down.
		/// </summary>
		public static readonly XName SystemShutdown = XStreamNames.ErrorNamespace.GetName("system-shutdown");

		/// <summary>
		/// The condition is not one of the defined ones; the application condition tells it.
		/// </summary>
		public static readonly XName UndefinedCondition = XStreamNames.ErrorNamespace.GetName("undefined-condition");

		/// <summary>
		/// The stream is not encoded in UTF-8.
		/// </summary>
		public static readonly XName UnsupportedEncoding = XStreamNames.ErrorNamespace.GetName("unsupported-encoding");

		/// <summary>
		/// A feature the receiving entity requires is not supported.
		/// </summary>
		public static readonly XName UnsupportedFeature = XStreamNames.ErrorNamespace.GetName("unsupported-feature");

		/// <summary>
		/// The entity has sent a first-level child of the stream that is not supported.
		/// </summary>
		public static readonly XName UnsupportedStanzaType = XStreamNames.ErrorNamespace.GetName("unsupported-stanza-type");

		/// <summary>
		/// The stream version is not supported.
		/// </summary>
		public static readonly XName UnsupportedVersion = XStreamNames.ErrorNamespace.GetName("unsupported-version");
	}
}
