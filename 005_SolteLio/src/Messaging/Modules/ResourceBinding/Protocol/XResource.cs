/*
 * Wraps a resource record element whose child values are read and written through the typed Get
 * and Set helpers. Account, resource, node and application are held as typed ids, while device and
 * IP address are plain strings.
 */
using System.Net;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public class XResource : XFragment<XResource>
    {
        public static explicit operator XResource(XElement value) => Cast(value);
        public const string JName = "core_resource";

        /// <summary>
        /// These child names carry no namespace, unlike the element's own XName.
        /// </summary>
        static readonly XName AccountIdName = "account";
        static readonly XName ResourceIdName = "resource";
        static readonly XName NodeIdName = "node";
        static readonly XName ApplicationIdName = "application";
        static readonly XName DeviceIdName = "device";
        static readonly XName IPAddressName = "ip";

        public static readonly XName XName = XResourceNames.Namespace.GetName("resource");

        public XAccountId AccountId { get => this.Get<XAccountId>(AccountIdName); set => this.Set(AccountIdName, value); }

        public XStringId ResourceId { get => this.Get<XStringId>(ResourceIdName); set => this.Set(ResourceIdName, value); }

        public XServerId NodeId { get => this.Get<XServerId>(NodeIdName); set => this.Set(NodeIdName, value); }

        public XServerId ApplicationId { get => this.Get<XServerId>(ApplicationIdName); set => this.Set(ApplicationIdName, value); }

        public string DeviceId { get => this.Get<string>(DeviceIdName); set => this.Set(DeviceIdName, value); }

        public string IPAddress { get => this.Get<string>(IPAddressName); set => this.Set(IPAddressName, value); }

        /// <summary>
        /// Only account, resource and node ids are required; application, device and IP address may
        /// be absent.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(AccountId), AccountId);
            Argument.IsNotNull(nameof(ResourceId), ResourceId);
            Argument.IsNotNull(nameof(NodeId), NodeId);
        }
    }
}
