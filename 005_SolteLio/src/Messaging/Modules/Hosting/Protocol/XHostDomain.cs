/*
 * Wraps a hosting-namespace domain element that pairs a domain name with a service server id. Both
 * are read and written under unqualified names through the base Get and Set helpers, and
 * validation requires both.
 */
using System.Xml.Linq;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.Hosting.Protocol
{
    public class XHostDomain : XFragment<XHostDomain>
    {
        public const string JName = "host_domain";

        static readonly XName DomainNameName = "domain";
        static readonly XName ServiceIdName = "service";

        public static explicit operator XHostDomain(XElement value) { return Cast(value); }

        public DomainName DomainName
        {
            get { return Get<DomainName>(DomainNameName); }
            set { Set(DomainNameName, value); }
        }
        
        public XServerId ServiceId
        {
            get { return Get<XServerId>(ServiceIdName); }
            set { Set(ServiceIdName, value); }
        }

        /// <summary>
        /// Both fields are required, checked in order: ServiceId first, then DomainName.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull("ServiceId", ServiceId);
            Argument.IsNotNull("DomainName", DomainName);
        }

        public static readonly XName XName = XHostNames.Namespace.GetName("domain");
    }
}
