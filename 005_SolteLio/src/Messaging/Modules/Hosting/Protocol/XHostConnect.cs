/*
 * Wraps a hosting-namespace connect element holding a single host server id under the unqualified
 * name host, reached through the base Get and Set helpers; validation rejects a missing id.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Hosting.Protocol
{
    public class XHostConnect : XFragment<XHostConnect>
    {
        public static explicit operator XHostConnect(XElement value) { return Cast(value); }

        static readonly XName HostIdName = "host";
        
        public XServerId HostId
        {
            get { return Get<XServerId>(HostIdName); }
            set { Set(HostIdName, value); }
        }

        public override void ArgumentValidate(string context) { Argument.IsNotNull("HostId", HostId); }

        public static readonly XName XName = XHostNames.Namespace.GetName("connect");
    }
}
