/*
 * Represents an iq stanza as a typed view over its XML element, along with an attribute that
 * checks a value is a query. Type classifies the stanza: "get" and "set" mark requests, while
 * "result" and "error" answer them. The single payload child is exposed as RequestOrResponse. The
 * To* methods build the answer to a request by swapping From and To and keeping Id, so the reply
 * can be paired with its request, and then set the type and payload. ArgumentValidate checks the
 * addressing and shape required by a named context.
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;

using SolteLio.Annotations;
using SolteLio.Validation;
using SolteLio.Xml.Linq;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio.Messaging.Stanzas
{
    public class XQuery : XStanzaCommon<XQuery>
    {
        public static explicit operator XQuery(System.Xml.Linq.XElement value)
          => Cast(value);

        public static explicit operator XQuery(XStanza value)
          => (XQuery)value?.Element;

        public static implicit operator XStanza(XQuery value)
          => (XStanza)value?.Element;

        /// <summary>
        /// Puts the payload element first and the error last. It is not read in this class;
        /// UsedImplicitly marks it as reached indirectly.
        /// </summary>
        [UsedImplicitly]
        private static readonly System.Xml.Linq.XName[] ElementOrder = new[] { XStanzaNames.Namespace.Other(), XStanzaError.XName };

        public static readonly System.Xml.Linq.XName XName = XStanzaNames.Namespace.GetName("iq");

        public override XStanzaError Error
        {
            get => Get<XStanzaError>();
            set => Set(value);
        }

        public bool IsGet
          => Type == "get";

        public bool IsGetOrSet
          => IsGet || IsSet;

        /// <summary>
        /// A request must carry a payload. A get or set with no payload element is not a request,
        /// although IsGetOrSet still holds for it.
        /// </summary>
        public bool IsRequest
          => (IsGet || IsSet) &&
              RequestOrResponse != null;

        /// <summary>
        /// A result with no payload, such as the one ToResult() builds, is a result but not a
        /// response.
        /// </summary>
        public bool IsResponse
          => IsResult &&
              RequestOrResponse != null;

        public bool IsResult
          => Type == "result";

        public bool IsResultOrError
          => IsResult || IsError;

        public bool IsSet
          => Type == "set";

        public System.Xml.Linq.XElement RequestOrResponse
        {
            get => GetOther(XStanzaNames.Namespace);
            set => Set(XStanzaNames.Namespace.Other(), new[] { value });
        }

        /// <summary>
        /// The context string selects the checks, and an unknown or null context checks nothing.
        /// Request requires a sender, while Response and ResultOrError require a recipient. Every
        /// named context requires an Id. Example: a "set" with From, Id and a payload passes
        /// "Request", but the same stanza fails "Response" because it has no To and is not a
        /// result.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            if (context == "XQueryResponse")
            {
                Validate.Argument.IsEqualTo("IsRequest", IsRequest, true);
                Validate.Argument.IsNotNull("Id", Id);
            }
            else if (context == "Request")
            {
                Validate.Argument.IsNotNull("From", From);
                Validate.Argument.IsEqualTo("IsRequest", IsRequest, true);
                Validate.Argument.IsNotNull("Id", Id);
            }
            else if (context == "Response")
            {
                Validate.Argument.IsNotNull("To", To);
                Validate.Argument.IsEqualTo("IsResponse", IsResponse, true);
                Validate.Argument.IsNotNull("Id", Id);
            }
            else if (context == "ResultOrError")
            {
                Validate.Argument.IsNotNull("To", To);
                Validate.Argument.IsEqualTo("IsResultOrError", IsResultOrError, true);
                Validate.Argument.IsNotNull("Id", Id);
            }
        }

        /// <summary>
        /// Only the addressing and Id are carried over; the original payload is dropped and the
        /// error takes its place.
        /// </summary>
        public XQuery ToError(XStanzaError error)
          => new XQuery
          {
              To = From,
              From = To,
              Id = Id,
              Type = "error",
              Error = error
          };

        /// <summary>
        /// An empty result acknowledges a request that needs no payload back, such as a completed
        /// set.
        /// </summary>
        public XQuery ToResult()
          => new XQuery
          {
              To = From,
              From = To,
              Id = Id,
              Type = "result"
          };

        public XQuery ToResult(System.Xml.Linq.XElement result)
          => new XQuery
          {
              To = From,
              From = To,
              Id = Id,
              Type = "result",
              RequestOrResponse = result
          };

        /// <summary>
        /// Sets xml:lang on the reply as well, so a localized payload can state its language.
        /// </summary>
        public XQuery ToResult(
          System.Xml.Linq.XElement result,
          string language)
          => new XQuery
          {
              To = From,
              From = To,
              Id = Id,
              Type = "result",
              Language = language,
              RequestOrResponse = result
          };
    }

    /// <summary>
    /// Keeps the same contract as XMessageAttribute. A null value gives an ArgumentNullException, a
    /// stanza that is not an iq gives an ArgumentException, and a valid value returns null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    [CLSCompliant(false)]
    [DebuggerStepThrough]
    public sealed class XQueryAttribute : ArgumentValidatorAttribute,
      ILocationValidationAspect<XStanza>,
      ILocationValidationAspect<System.Xml.Linq.XElement>
    {
        protected override string GetErrorMessageCore()
          => "{0} must be a Query.";

        public Exception ValidateValue(
          [ValidatedNotNull] System.Xml.Linq.XElement value,
          string locationName,
          LocationKind locationKind,
          LocationValidationContext context)
        {
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);

            if (!((XStanza)value).IsQuery)
                return CreateArgumentException(value, locationName, locationKind);

            return null;
        }

        public Exception ValidateValue(
          [ValidatedNotNull] XStanza value,
          string locationName,
          LocationKind locationKind,
          LocationValidationContext context)
        {
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);

            if (!value.IsQuery)
                return CreateArgumentException(value, locationName, locationKind);

            return null;
        }
    }
}
