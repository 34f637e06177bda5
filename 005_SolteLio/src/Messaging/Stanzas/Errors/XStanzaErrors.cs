using System;
using System.Net;
using System.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Stanzas.Errors
{
	/// <summary>
	/// A collection of common errors. 
	/// </summary>
	public static class XStanzaErrors
	{
		/// <summary>
		/// Represents an <see cref="XStanzaAborted"/> error. 
		/// </summary>
		public static readonly XStanzaError Aborted = new XStanzaAborted().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaBadRequest"/> error. 
		/// </summary>
		public static readonly XStanzaError BadRequest = new XStanzaBadRequest().ToError("modify").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaConflict"/> error. 
		/// </summary>
		public static readonly XStanzaError Conflict = new XStanzaConflict().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaFeatureNotImplemented"/> error. 
		/// </summary>
		public static readonly XStanzaError FeatureNotImplemented = new XStanzaFeatureNotImplemented().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaForbidden"/> error. 
		/// </summary>
		public static readonly XStanzaError Forbidden = new XStanzaForbidden().ToError("auth").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaGone"/> error. 
		/// </summary>
		public static readonly XStanzaError Gone = new XStanzaGone().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaIdMalformed"/> error. 
		/// </summary>
		public static readonly XStanzaError IdMalformed = new XStanzaIdMalformed().ToError("modify").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaInternalServerError"/> error. 
		/// </summary>
		public static readonly XStanzaError InternalServerError = new XStanzaInternalServerError().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaItemNotFound"/> error. 
		/// </summary>
		public static readonly XStanzaError ItemNotFound = new XStanzaItemNotFound().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaNotAcceptable"/> error. 
		/// </summary>
		public static readonly XStanzaError NotAcceptable = new XStanzaNotAcceptable().ToError("modify").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaNotAllowed"/> error. 
		/// </summary>
		public static readonly XStanzaError NotAllowed = new XStanzaNotAllowed().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaNotAuthorized"/> error. 
		/// </summary>
		public static readonly XStanzaError NotAuthorized = new XStanzaNotAuthorized().ToError("auth").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaObsolete"/> error. 
		/// </summary>
		public static readonly XStanzaError Obsolete = new XStanzaObsolete().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaPolicyViolation"/> error. 
		/// </summary>
		public static readonly XStanzaError PolicyViolation = new XStanzaPolicyViolation().ToError("modify").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaRecipientUnavailable"/> error. 
		/// </summary>
		public static readonly XStanzaError RecipientUnavailable = new XStanzaRecipientUnavailable().ToError("wait").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaRedirect"/> error. 
		/// </summary>
		public static readonly XStanzaError Redirect = new XStanzaRedirect().ToError("modify").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaRegistrationRequired"/> error. 
		/// </summary>
		public static readonly XStanzaError RegistrationRequired = new XStanzaRegistrationRequired().ToError("auth").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaRemoteServerNotFound"/> error. 
		/// </summary>
		public static readonly XStanzaError RemoteServerNotFound = new XStanzaRemoteServerNotFound().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaRemoteServerTimeout"/> error. 
		/// </summary>
		public static readonly XStanzaError RemoteServerTimeout = new XStanzaRemoteServerTimeout().ToError("wait").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaResourceConstraint"/> error. 
		/// </summary>
		public static readonly XStanzaError ResourceConstraint = new XStanzaResourceConstraint().ToError("wait").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaServiceUnavailable"/> error. 
		/// </summary>
		public static readonly XStanzaError ServiceUnavailable = new XStanzaServiceUnavailable().ToError("cancel").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaSubscriptionRequired"/> error. 
		/// </summary>
		public static readonly XStanzaError SubscriptionRequired = new XStanzaSubscriptionRequired().ToError("auth").AsSealed();

		/// <summary>
		/// Represents an <see cref="XStanzaUnexpectedRequest"/> error. 
		/// </summary>
		public static readonly XStanzaError UnexpectedRequest = new XStanzaUnexpectedRequest().ToError("wait").AsSealed();

		/// <summary>
		/// Tries to interpret an HTTP status code as a stanza error. 
		/// </summary>
		/// <param name="statusCode">
		/// A valid <see cref="HttpStatusCode"/> value. 
		/// </param>
		/// <returns>
		/// An equivalent <see cref="XStanzaError"/>, otherwise <c>null</c> if unable to determine the equivalent.
		/// </returns>
		public static XStanzaError FromHttpStatusCode(HttpStatusCode statusCode)
		{
			// Codes below 300 are informational or success codes, so they have no error equivalent
			// and give null. Every code from 300 up gives an error, never null. For example, 200
			// returns null while 418 falls through to InternalServerError.
			if ((int)statusCode < 300)
				return null;
			// Both directions of mapping lose detail, so a round trip is not guaranteed. For
			// example, 402 becomes Forbidden, which maps back to 403, and 301 becomes Redirect,
			// which maps back to 302.
			switch (statusCode)
			{
				// Only the permanent and temporary moves count as redirects. Other 3xx codes, such
				// as 303 or 307, fall through to InternalServerError.
				case HttpStatusCode.MovedPermanently:
				case HttpStatusCode.Found:
					return Redirect;

				case HttpStatusCode.BadRequest:
					return BadRequest;

				case HttpStatusCode.Unauthorized:
					return NotAuthorized;

				// Payment required has no stanza condition of its own, so it is reported as a
				// refusal with the same result as 403.
				case HttpStatusCode.PaymentRequired:
					return Forbidden;

				case HttpStatusCode.Forbidden:
					return Forbidden;

				case HttpStatusCode.NotFound:
					return ItemNotFound;

				case HttpStatusCode.MethodNotAllowed:
					return NotAllowed;

				case HttpStatusCode.NotAcceptable:
					return NotAcceptable;

				// Proxy authentication is treated as a need to register first. On the way back,
				// both registration-required and subscription-required map to 407.
				case HttpStatusCode.ProxyAuthenticationRequired:
					return RegistrationRequired;

				case HttpStatusCode.Conflict:
					return Conflict;

				case HttpStatusCode.NotImplemented:
					return FeatureNotImplemented;

				// A bad upstream gateway is reported as an unavailable service, the same as 503,
				// rather than as a remote-server error.
				case HttpStatusCode.BadGateway:
					return ServiceUnavailable;

				case HttpStatusCode.ServiceUnavailable:
					return ServiceUnavailable;

				case HttpStatusCode.GatewayTimeout:
					return RemoteServerTimeout;
			}
			// Any code of 300 or more not listed above lands here, including other 4xx client
			// codes such as 410 Gone. Gone maps to 410 on the way out but not back from it.
			return InternalServerError;
		}

		/// <summary>
		/// Gets an <see cref="XStanzaError"/> for the specified URI. 
		/// </summary>
		public static XStanzaError GetGone([NotNull] Uri uri)
		{
			// A fresh, unsealed error is built on every call, unlike the shared Gone instance,
			// because this one carries a caller-specific address. The type stays cancel to match
			// that instance.
			XStanzaError result;
			result = new XStanzaGone
				{
					Uri = uri
				}.ToError("cancel");
			return result;
		}

		/// <summary>
		/// Gets an <see cref="XStanzaError"/> for the specified URI. 
		/// </summary>
		public static XStanzaError GetRedirect([NotNull] Uri uri)
		{
			// Built fresh so the address belongs to this error alone. The type stays modify to
			// match the shared Redirect instance.
			XStanzaError result;
			result = new XStanzaRedirect
				{
					Uri = uri
				}.ToError("modify");
			return result;
		}

		/// <summary>
		/// Gets a "undefined-condition" error for the defined value. 
		/// </summary>
		/// <param name="type">
		/// One of <c>auth</c>, <c>cancel</c>, <c>continue</c>, <c>modify</c>, <c>wait</c>.
		/// </param>
		/// <param name="applicationCondition">
		/// The error condition element. 
		/// </param>
		/// <returns>
		/// An <see cref="XStanzaError"/>.
		/// </returns>
		public static XStanzaError GetUndefined([NotEmpty] string type, [NotNull] XElement applicationCondition)
		{
			// The type is passed through unchecked beyond being non-empty. The application
			// condition element is attached alongside the undefined-condition element, so callers
			// choose both the category and the detail.
			XStanzaError result;
			result = new XStanzaUndefined().ToError(type, applicationCondition);
			return result;
		}

		/// <summary>
		/// Converts a stanza error to an HTTP status code with a description, 
		/// </summary>
		/// <param name="stanzaError">
		/// An existing <see cref="XStanzaError"/>. 
		/// </param>
		/// <returns>
		/// A tuple of two values; with the <see cref="HttpStatusCode"/> representing the status code, 
		/// and the string the description. 
		/// </returns>
		public static Tuple<HttpStatusCode, string> ToHttpError([NotNull] XStanzaError stanzaError)
		{
			// When the error carries no description, the status code's title text is used instead,
			// so the second item is never left null by this method.
			Tuple<HttpStatusCode, string> result;
			var httpStatusCode = ToHttpStatusCode(stanzaError);
			result = Tuple.Create(httpStatusCode, stanzaError.Description ?? httpStatusCode.ToTitleString());
			return result;
		}

		/// <summary>
		/// Converts a stanza error to an HTTP status code. 
		/// </summary>
		/// <param name="error">
		/// An existing <see cref="XStanzaError"/>. 
		/// </param>
		/// <returns>
		/// A corresponding <see cref="HttpStatusCode"/>.
		/// </returns>
		public static HttpStatusCode ToHttpStatusCode([NotNull] XStanzaError error)
		{
			// The checks run in order and the first partial condition match wins, so moving a
			// branch can change the result only if one error can match more than one condition.
			// Aborted and Undefined have no branch and end in 500. IdMalformed, PolicyViolation
			// and UnexpectedRequest all collapse to 400. ItemNotFound, Obsolete,
			// RecipientUnavailable and RemoteServerNotFound all collapse to 404.
			HttpStatusCode result;
			if (error.ConditionEquals(BadRequest, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.BadRequest;
			else if (error.ConditionEquals(XStanzaErrors.Conflict, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.Conflict;
			else if (error.ConditionEquals(XStanzaErrors.FeatureNotImplemented, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.NotImplemented;
			else if (error.ConditionEquals(XStanzaErrors.Forbidden, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.Forbidden;
			else if (error.ConditionEquals(XStanzaErrors.Gone, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.Gone;
			else if (error.ConditionEquals(XStanzaErrors.IdMalformed, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.BadRequest;
			else if (error.ConditionEquals(XStanzaErrors.InternalServerError, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.InternalServerError;
			else if (error.ConditionEquals(XStanzaErrors.ItemNotFound, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.NotFound;
			else if (error.ConditionEquals(XStanzaErrors.NotAcceptable, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.NotAcceptable;
			else if (error.ConditionEquals(XStanzaErrors.NotAllowed, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.MethodNotAllowed;
			else if (error.ConditionEquals(XStanzaErrors.NotAuthorized, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.Unauthorized;
			else if (error.ConditionEquals(XStanzaErrors.Obsolete, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.NotFound;
			else if (error.ConditionEquals(XStanzaErrors.PolicyViolation, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.BadRequest;
			else if (error.ConditionEquals(XStanzaErrors.RecipientUnavailable, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.NotFound;
			else if (error.ConditionEquals(XStanzaErrors.Redirect, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.Found;
			else if (error.ConditionEquals(XStanzaErrors.RegistrationRequired, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.ProxyAuthenticationRequired;
			else if (error.ConditionEquals(XStanzaErrors.RemoteServerNotFound, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.NotFound;
			else if (error.ConditionEquals(XStanzaErrors.RemoteServerTimeout, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.GatewayTimeout;
			else if (error.ConditionEquals(XStanzaErrors.ResourceConstraint, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.InternalServerError;
			else if (error.ConditionEquals(XStanzaErrors.ServiceUnavailable, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.ServiceUnavailable;
			else if (error.ConditionEquals(XStanzaErrors.SubscriptionRequired, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.ProxyAuthenticationRequired;
			else if (error.ConditionEquals(XStanzaErrors.UnexpectedRequest, XErrorConditionMatchOptions.AllowPartialMatch))
				result = HttpStatusCode.BadRequest;
			else
				result = HttpStatusCode.InternalServerError;
			// Never fails for an unknown condition: anything unmatched becomes 500.
			return result;
		}
	}
}
