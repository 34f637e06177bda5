/*
 * Wraps a hosting-namespace host element. It exposes the element's address children as URIs and
 * its id as a server identifier, and validation requires the id to be present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.Hosting.Protocol
{
    public class XHost : XFragment<XHost>
    {
        public const string JName = "host_host";

        static readonly XName AddressesName = XHostNames.Namespace.GetName("address");
        static readonly XName IdName = "id";
        
        public static explicit operator XHost(XElement value) { return Cast(value); }

        public IEnumerable<Uri> Addresses
        {
            get
            {
                // The query is deferred, so each enumeration re-reads the address children and
                // skips those with empty text: an empty address element is dropped, but a
                // malformed value throws only when it is reached.
                return from x in Element.Elements(AddressesName).Select(x => x.Value)
                    where !String.IsNullOrEmpty(x)
                    select new Uri(x);
            }
            set { Set(AddressesName, value); }
        }
        
        public XServerId Id
        {
            get { return Get<XServerId>(IdName); }
            set { Set(IdName, value); }
        }

        override public void ArgumentValidate(string context)
        {
            Argument.IsNotNull("Id", Id);
        }

        public static readonly XName XName = XHostNames.Namespace.GetName("host");
    }
}
