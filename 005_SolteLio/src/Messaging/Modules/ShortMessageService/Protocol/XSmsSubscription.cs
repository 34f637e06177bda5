/*
 * Wraps an SMS subscription element in the SMS namespace. It exposes the service, node, subscriber
 * and language as typed values under fixed names, and the data form and tags as embedded
 * fragments. All reads and writes go through the base fragment's Get and Set, so the wrapped
 * element holds every value.
 */
using System.Xml.Linq;
using SolteLio.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.Messaging.Modules.ShortMessageService.Protocol
{
    public class XSmsSubscription : XFragment<XSmsSubscription>
    {
        public const string JName = "sms_subscription";
        private static readonly XName ServiceIdName = "service";
        private static readonly XName NodeIdName = "node";

        /// <summary>
        /// Delegates to the base Cast, so a raw element can be viewed through this typed wrapper.
        /// </summary>
        public static explicit operator XSmsSubscription(XElement value)
        {
            return Cast(value);
        }

        public XServerId ServiceId
        {
            get { return Get<XServerId>(ServiceIdName); }
            set { Set(ServiceIdName, value); }
        }

        private static readonly XName SubscriberIdName = "subscriber";

        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        public string Language
        {
            // Uses the shared xml:lang name from XNames rather than a local name, like the other
            // SMS fragments.
            get { return Get<string>(XNames.XmlLang); }
            set { Set(XNames.XmlLang, value); }
        }

        public XStringId NodeId
        {
            get { return Get<XStringId>(NodeIdName); }
            set { Set(NodeIdName, value); }
        }

        public XAccountId SubscriberId
        {
            get { return Get<XAccountId>(SubscriberIdName); }
            set { Set(SubscriberIdName, value); }
        }

        public XTags Tags
        {
            get { return Get<XTags>(); }
            set { Set(value); }
        }

        public static readonly XName XName = XSmsNames.Namespace.GetName("subscription");

        /// <summary>
        /// Lists the data form before the tags; the annotation marks the field as read without
        /// direct references.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { XDataForm.XName, XTags.XName };

        /// <summary>
        /// Only node and subscriber are required. Service, language, data form and tags may be
        /// missing, and context is not used here.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull("NodeId", NodeId);
            Argument.IsNotNull("SubscriberId", SubscriberId);
        }
    }
}
