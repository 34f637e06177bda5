/*
 * Typed wrapper for the pubsub not-subscribed error element.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Errors
{
    using System.Xml.Linq;

    using Xml.Linq;

    public class XPubsubNotSubscribed : XFragment<XPubsubNotSubscribed>
    {
        public static explicit operator XPubsubNotSubscribed(XElement value)
        {
            return XFragment<XPubsubNotSubscribed>.Cast(value);
        }

        /// <summary>
        /// XName comes from XPubsubErrorNames; XPubsubErrors.NotSubscribed embeds this with a
        /// cancel-type error.
        /// </summary>
        public static readonly XName XName = XPubsubErrorNames.NotSubscribed;
    }
}
