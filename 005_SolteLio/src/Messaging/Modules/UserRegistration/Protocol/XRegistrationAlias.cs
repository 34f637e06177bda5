/*
 * Wraps an XML element describing a registration alias. It exposes the alias text, service id,
 * optional type and user id as typed properties, which read and write through the XFragment base
 * under unnamespaced names. ArgumentValidate enforces the required properties before the element
 * is used.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.UserRegistration.Protocol
{
    [PublicAPI]
    public class XRegistrationAlias : XFragment<XRegistrationAlias>
    {
        public const string JName = "reg_alias";

        private static readonly XName AliasName = "alias";
        private static readonly XName ServiceIdName = "service";
        private static readonly XName TypeName = "type";
        private static readonly XName UserIdName = "user";

        public static readonly XName XName = XRegistrationNames.Namespace.GetName("alias");

        /// <summary>
        /// Explicit conversion lets callers write (XRegistrationAlias)element; it hands the element
        /// to the base Cast.
        /// </summary>
        public static explicit operator XRegistrationAlias([NotNull] XElement value)
        {
            return Cast(value);
        }

        [NotNull]
        public string Alias
        {
            get { return Get<string>(AliasName); }
            set { Set(AliasName, value); }
        }

        [NotNull]
        public XServerId ServiceId
        {
            get { return Get<XServerId>(ServiceIdName); }
            set { Set(ServiceIdName, value); }
        }

        [CanBeNull]
        public string Type
        {
            get { return Get<string>(TypeName); }
            set { Set(TypeName, value); }
        }

        [NotNull]
        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        /// <summary>
        /// Type is the only property left unchecked, matching its CanBeNull marking; Alias must be
        /// non-empty, not just non-null.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull("ServiceId", ServiceId);
            Argument.IsNotNull("UserId", UserId);
            Argument.IsNotEmpty("Alias", Alias);
        }
    }
}
