/*
 * Typed wrapper for the pubsub invalid-subid error element.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Errors
{
    using System.Xml.Linq;

    using Xml.Linq;

    public class XPubsubInvalidSubscriptionId : XFragment<XPubsubInvalidSubscriptionId>
    {
        public static explicit operator XPubsubInvalidSubscriptionId(XElement value)
        {
            return XFragment<XPubsubInvalidSubscriptionId>.Cast(value);
        }

        /// <summary>
        /// The name is taken from XPubsubErrorNames, so this type and the name table stay in step.
        /// </summary>
        public static readonly XName XName = XPubsubErrorNames.InvalidSubscriptionId;
    }
}
