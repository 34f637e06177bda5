/*
 * Wraps an access-control permission element as a typed fragment, exposing its id and name values
 * and requiring both when validated.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
#pragma warning disable CS1591
    public class XAccessControlPermission : XFragment<XAccessControlPermission>
    {
        public static readonly XName XName = XAccessControlNames.Namespace.GetName("permission");

        static readonly XName IdName = "id";
        static readonly XName NameName = "name";

        /// <summary>
        /// Lets callers write (XAccessControlPermission)element; the conversion itself is handed to
        /// the base Cast.
        /// </summary>
        public static explicit operator XAccessControlPermission(XElement d)
        {
            return Cast(d);
        }

        public XStringId Id => Get<XStringId>(IdName);

        public string Name => Get<string>(NameName);

        /// <summary>
        /// Checks Id before Name, each fetched afresh through Get.
        /// </summary>
        public override void ArgumentValidate(string d)
#pragma warning restore CS1591
        {
            Argument.IsNotNull(nameof(Id), Id);
            Argument.IsNotNull(nameof(Name), Name);
        }
    }
}
