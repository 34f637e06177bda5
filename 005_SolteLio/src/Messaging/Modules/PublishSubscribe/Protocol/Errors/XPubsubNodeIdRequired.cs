/*
 * Typed wrapper for the pubsub nodeid-required error element.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Errors
{
    using System.Xml.Linq;

    using Xml.Linq;

    public class XPubsubNodeIdRequired : XFragment<XPubsubNodeIdRequired>
    {
        public static explicit operator XPubsubNodeIdRequired(XElement value)
        {
            return XFragment<XPubsubNodeIdRequired>.Cast(value);
        }

        /// <summary>
        /// Shares the XName from XPubsubErrorNames; XPubsubErrors.NodeIdRequired embeds an instance
        /// of this type.
        /// </summary>
        public static readonly XName XName = XPubsubErrorNames.NodeIdRequired;
    }
}
