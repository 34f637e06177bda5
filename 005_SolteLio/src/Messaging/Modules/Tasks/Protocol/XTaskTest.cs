/*
 * Wraps one task in a "test" element of the tasks namespace; Task reads and writes that child task
 * element.
 */
namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    using System.Xml.Linq;

    using SolteLio.Annotations;

    public class XTaskTest : XFragment<XTaskTest>
    {
        public new static readonly XName XName = XTaskNames.Namespace.GetName("test");

        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { XTask.XName };

        public static explicit operator XTaskTest(XElement value)
        {
            return Cast(value);
        }

        public XTask Task
        {
            get => Get<XTask>();
            set => Set(value);
        }
    }
}
