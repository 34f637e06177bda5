/*
 * Wraps a hosting-namespace redirect element carrying a hash, an alias, an email address, an
 * account id and a host server id. Each is read and written under its own unqualified name through
 * the base Get and Set helpers. This class defines no ArgumentValidate override, so it adds no
 * required-field checks.
 */
using System.Xml.Linq;
using SolteLio.Net;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.Hosting.Protocol
{
    public class XHostRedirect : XFragment<XHostRedirect>
    {
        public const string JName = "host_redirect";

        static readonly XName HashName = "hash";
        static readonly XName AliasName = "alias";
        static readonly XName EmailAddressName = "email";
        static readonly XName UserIdName = "user";
        /// <summary>
        /// Uses the same unqualified name, host, as XHostConnect.HostId, so both fragments store
        /// the host server id under one key.
        /// </summary>
        static readonly XName HostIdName = "host";

        public static explicit operator XHostRedirect(XElement value) { return Cast(value); }

        public string Hash
        {
            get { return Get<string>(HashName); }
            set { Set(HashName, value); }
        }

        public string Alias
        {
            get { return Get<string>(AliasName); }
            set { Set(AliasName, value); }
        }

        public EmailAddress EmailAddress
        {
            get { return Get<EmailAddress>(EmailAddressName); }
            set { Set(EmailAddressName, value); }
        }

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        public XServerId HostId
        {
            get { return Get<XServerId>(HostIdName); }
            set { Set(HostIdName, value); }
        }

        public static readonly XName XName = XHostNames.Namespace.GetName("redirect");
    }
}
