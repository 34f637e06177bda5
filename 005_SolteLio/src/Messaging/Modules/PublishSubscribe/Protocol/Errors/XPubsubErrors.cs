/*
 * Shared, prebuilt stanza errors, each pairing a general stanza condition with a pubsub condition
 * element and an error type, built once when the type initializes.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Errors
{
    using System.Xml.Linq;

    using Errors;
    using Stanzas;
    using Stanzas.Errors;

    public static class XPubsubErrors
    {
        public static readonly XStanzaError InvalidSubscriptionId = new XStanzaNotAcceptable().ToError("modify", (XElement)new XPubsubInvalidSubscriptionId()).AsSealed();
        public static readonly XStanzaError NodeIdRequired = new XStanzaBadRequest().ToError("modify", (XElement)new XPubsubNodeIdRequired()).AsSealed();
        /// <summary>
        /// Unlike the others, this one uses type "cancel" with unexpected-request; the rest use
        /// "modify".
        /// </summary>
        public static readonly XStanzaError NotSubscribed = new XStanzaUnexpectedRequest().ToError("cancel", (XElement)new XPubsubNotSubscribed()).AsSealed();
        public static readonly XStanzaError SubscriptionIdRequired = new XStanzaBadRequest().ToError("modify", (XElement)new XPubsubSubscriptionIdRequired()).AsSealed();
    }
}
