/*
 * Holds one shared XStreamError for each stream error condition, built when the type initializes:
 * a new condition object is turned into an error by ToError and then passed through AsSealed. Each
 * field instance is reused by every caller that reads it. Three factory methods build errors that
 * carry data: a see-other-host error with endpoint text, a see-other-uri error with a Uri, and an
 * undefined-condition error with an application element. The first two seal their results like the
 * shared fields. GetUndefined returns its error without sealing it.
 */
using PostSharp.Patterns.Contracts;
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public static class XStreamErrors
	{
		/// <summary>
		/// Every field below follows the same three steps. It creates a condition with no content,
		/// wraps it with ToError, and seals the result with AsSealed, so a field never carries
		/// endpoint, URI or application data.
		/// </summary>
		public static readonly XStreamError BadFormat = ISealableExtensions.AsSealed(new XStreamBadFormat().ToError());

		public static readonly XStreamError BadNamespacePrefix = ISealableExtensions.AsSealed(new XStreamBadNamespacePrefix().ToError());

		public static readonly XStreamError Closed = ISealableExtensions.AsSealed(new XStreamClosed().ToError());

		public static readonly XStreamError Conflict = ISealableExtensions.AsSealed(new XStreamConflict().ToError());

		public static readonly XStreamError ConnectionTimeout = ISealableExtensions.AsSealed(new XStreamConnectionTimeout().ToError());

		public static readonly XStreamError HostGone = ISealableExtensions.AsSealed(new XStreamHostGone().ToError());

		public static readonly XStreamError HostUnknown = ISealableExtensions.AsSealed(new XStreamHostUnknown().ToError());

		public static readonly XStreamError ImproperAddressing = ISealableExtensions.AsSealed(new XStreamImproperAddressing().ToError());

		public static readonly XStreamError InternalServerError = ISealableExtensions.AsSealed(new XStreamInternalServerError().ToError());

		public static readonly XStreamError InvalidFrom = ISealableExtensions.AsSealed(new XStreamInvalidFrom().ToError());

		public static readonly XStreamError InvalidId = ISealableExtensions.AsSealed(new XStreamInvalidId().ToError());

		public static readonly XStreamError InvalidNamespace = ISealableExtensions.AsSealed(new XStreamInvalidNamespace().ToError());

		public static readonly XStreamError InvalidXml = ISealableExtensions.AsSealed(new XStreamInvalidXml().ToError());

		public static readonly XStreamError NotAuthorized = ISealableExtensions.AsSealed(new XStreamNotAuthorized().ToError());

		public static readonly XStreamError NotWellFormed = ISealableExtensions.AsSealed(new XStreamNotWellFormed().ToError());

		public static readonly XStreamError PolicyViolation = ISealableExtensions.AsSealed(new XStreamPolicyViolation().ToError());

		public static readonly XStreamError RemoteConnectionFailed = ISealableExtensions.AsSealed(new XStreamRemoteConnectionFailed().ToError());

		public static readonly XStreamError Reset = ISealableExtensions.AsSealed(new XStreamReset().ToError());

		public static readonly XStreamError ResourceConstraint = ISealableExtensions.AsSealed(new XStreamResourceConstraint().ToError());

		public static readonly XStreamError RestrictedXml = ISealableExtensions.AsSealed(new XStreamRestrictedXml().ToError());

		public static readonly XStreamError SeeOtherHost = ISealableExtensions.AsSealed(new XStreamSeeOtherHost().ToError());

		public static readonly XStreamError SeeOtherUri = ISealableExtensions.AsSealed(new XStreamSeeOtherUri().ToError());

		public static readonly XStreamError SystemShutdown = ISealableExtensions.AsSealed(new XStreamSystemShutdown().ToError());

		public static readonly XStreamError UndefinedCondition = ISealableExtensions.AsSealed(new XStreamUndefinedCondition().ToError());

		public static readonly XStreamError UnsupportedEncoding = ISealableExtensions.AsSealed(new XStreamUnsupportedEncoding().ToError());

		public static readonly XStreamError UnsupportedFeature = ISealableExtensions.AsSealed(new XStreamUnsupportedFeature().ToError());

		public static readonly XStreamError UnsupportedStanzaType = ISealableExtensions.AsSealed(new XStreamUnsupportedStanzaType().ToError());

		public static readonly XStreamError UnsupportedVersion = ISealableExtensions.AsSealed(new XStreamUnsupportedVersion().ToError());

		/// <summary>
		/// The PostSharp NotEmpty contract rejects an empty endpoint before the body runs. The
		/// Endpoint setter writes the text into the condition element. Unlike the shared
		/// SeeOtherHost field, each call returns a new sealed error.
		/// </summary>
		public static XStreamError GetSeeOtherHost([NotEmpty] string endpoint)
		{
			XStreamError @sealed = ISealableExtensions.AsSealed(new XStreamSeeOtherHost
			{
				Endpoint = endpoint
			}.ToError());
			return @sealed;
		}

		/// <summary>
		/// The NotNull contract rejects a null uri. The Uri setter stores uri.ToString() as the
		/// element text, and each call builds its own sealed error.
		/// </summary>
		public static XStreamError GetSeeOtherUri([NotNull] Uri uri)
		{
			XStreamError @sealed = ISealableExtensions.AsSealed(new XStreamSeeOtherUri
			{
				Uri = uri
			}.ToError());
			return @sealed;
		}

		/// <summary>
		/// Unlike the two factories above, the result is not passed through AsSealed.
		/// applicationCondition goes to the ToError overload that takes an element, which the
		/// shared UndefinedCondition field never does.
		/// </summary>
		public static XStreamError GetUndefined([NotNull] XElement applicationCondition)
		{
			XStreamError result = new XStreamUndefinedCondition().ToError(applicationCondition);
			return result;
		}
	}
}
