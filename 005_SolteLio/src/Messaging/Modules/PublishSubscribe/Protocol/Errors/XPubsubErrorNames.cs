/*
 * Defines the qualified names of the pubsub error condition elements, all built from
 * XPubsubNames.ErrorsNamespace, so the error fragment classes and any code that checks a received
 * error compare against one shared XName each; XName values are atomized, so == matches any name
 * with the same namespace and local name.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Errors
{
    using System.Xml.Linq;

    using PublishSubscribe.Protocol;

    public static class XPubsubErrorNames
    {
        public static readonly XName ClosedNode = XPubsubNames.ErrorsNamespace.GetName("closed-node");
        public static readonly XName ConfigurationRequired = XPubsubNames.ErrorsNamespace.GetName("configuration-required");
        /// <summary>
        /// Local names don't always follow the field names: here it is "jid-required", and on the
        /// next line "invalid-jid".
        /// </summary>
        public static readonly XName IdRequired = XPubsubNames.ErrorsNamespace.GetName("jid-required");
        public static readonly XName InvalidId = XPubsubNames.ErrorsNamespace.GetName("invalid-jid");
        public static readonly XName InvalidOptions = XPubsubNames.ErrorsNamespace.GetName("invalid-options");
        public static readonly XName InvalidPayload = XPubsubNames.ErrorsNamespace.GetName("invalid-payload");
        /// <summary>
        /// Subscription id is shortened to "subid" in the local name, as in SubscriptionIdRequired
        /// below.
        /// </summary>
        public static readonly XName InvalidSubscriptionId = XPubsubNames.ErrorsNamespace.GetName("invalid-subid");
        public static readonly XName ItemForbidden = XPubsubNames.ErrorsNamespace.GetName("item-forbidden");
        public static readonly XName ItemRequired = XPubsubNames.ErrorsNamespace.GetName("item-required");
        public static readonly XName MaxItemsExceeded = XPubsubNames.ErrorsNamespace.GetName("max-items-exceeded");
        public static readonly XName MaxNodesExceeded = XPubsubNames.ErrorsNamespace.GetName("max-nodes-exceeded");
        /// <summary>
        /// Local name is "nodeid-required", with no hyphen between node and id;
        /// XPubsubNodeIdRequired uses it as its XName.
        /// </summary>
        public static readonly XName NodeIdRequired = XPubsubNames.ErrorsNamespace.GetName("nodeid-required");
        public static readonly XName NotInRosterGroup = XPubsubNames.ErrorsNamespace.GetName("not-in-roster-group");
        public static readonly XName NotSubscribed = XPubsubNames.ErrorsNamespace.GetName("not-subscribed");
        public static readonly XName PayloadRequired = XPubsubNames.ErrorsNamespace.GetName("payload-required");
        public static readonly XName PayloadTooBig = XPubsubNames.ErrorsNamespace.GetName("payload-too-big");
        public static readonly XName PendingSubscription = XPubsubNames.ErrorsNamespace.GetName("pending-subscription");
        public static readonly XName PresenceSubscriptionRequired = XPubsubNames.ErrorsNamespace.GetName("presence-subscription-required");
        /// <summary>
        /// Used as the XName of XPubsubSubscriptionIdRequired, and through it by
        /// XPubsubErrors.SubscriptionIdRequired.
        /// </summary>
        public static readonly XName SubscriptionIdRequired = XPubsubNames.ErrorsNamespace.GetName("subid-required");
        public static readonly XName TooManySubscriptions = XPubsubNames.ErrorsNamespace.GetName("too-many-subscriptions");
        public static readonly XName Unsupported = XPubsubNames.ErrorsNamespace.GetName("unsupported");
        public static readonly XName UnsupportedAccessModel = XPubsubNames.ErrorsNamespace.GetName("unsupported-access-model");
    }
}
