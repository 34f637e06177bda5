/*
 * Names the task to cancel by its string id, stored under "id" in a "cancel" element. A cast turns
 * an XElement into this wrapper.
 */
namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    using System.Xml.Linq;

    public class XTaskCancel : XFragment<XTaskCancel>
    {
        public new static readonly XName XName = XTaskNames.Namespace.GetName("cancel");

        private static readonly XName IdName = "id";

        public static explicit operator XTaskCancel(XElement value)
        {
            return Cast(value);
        }

        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }
    }
}
