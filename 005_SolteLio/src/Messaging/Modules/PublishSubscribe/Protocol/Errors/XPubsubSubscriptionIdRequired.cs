/*
 * Typed wrapper for the pubsub subid-required error element.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Errors
{
    using System.Xml.Linq;

    using Xml.Linq;

    public class XPubsubSubscriptionIdRequired : XFragment<XPubsubSubscriptionIdRequired>
    {
        /// <summary>
        /// Delegates to XFragment.Cast so an XElement can be viewed as this type; the XName below
        /// is the name from XPubsubErrorNames.
        /// </summary>
        public static explicit operator XPubsubSubscriptionIdRequired(XElement value)
        {
            return XFragment<XPubsubSubscriptionIdRequired>.Cast(value);
        }

        public static readonly XName XName = XPubsubErrorNames.SubscriptionIdRequired;
    }
}
