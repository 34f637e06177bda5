/*
 * Audit data for a task: an account id stored under "account", plus a child tags collection.
 */
namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    using System.Xml.Linq;

    using SolteLio.Messaging.Modules.Tags.Protocol;

    public class XTaskAudit : XFragment<XTaskAudit>
    {
        public new static readonly XName XName = XTaskNames.Namespace.GetName("audit");
        private static readonly XName AccountIdName = "account";

        public XId AccountId
        {
            get => Get<XId>(AccountIdName);
            set => Set(AccountIdName, value);
        }

        public XTags Tags
        {
            get => Get<XTags>();
            set => Set(value);
        }
    }
}
