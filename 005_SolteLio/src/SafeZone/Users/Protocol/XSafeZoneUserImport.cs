/*
 * Describes one user to import into a safe zone. It holds the zone and account ids, an alias, a
 * sequence of application ids, an optional data form and a stanza error. DataForm reads the
 * XDataForm child directly. Fields instead casts the fragment itself to XSafeZoneUserFormFields,
 * and its setter stores the value typed as XDataForm.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Annotations;
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using Messaging.Stanzas;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class XSafeZoneUserImport : XFragment<XSafeZoneUserImport>
    {
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        private static readonly XName UserIdName = "user";

        public string Alias
        {
            get { return Get<string>(AliasName); }
            set { Set(AliasName, value); }
        }

        private static readonly XName AliasName = "alias";

        public IEnumerable<XServerId> ApplicationIds
        {
            get { return GetAll<XServerId>(ApplicationIdsName); }
            set { Set(ApplicationIdsName, value); }
        }

        /// <summary>
        /// Unlike the plain local names above, this name is in the safe-zone user namespace. It is
        /// handled as a sequence through GetAll.
        /// </summary>
        private static readonly XName ApplicationIdsName = XSafeZoneUserNames.Namespace.GetName("application");

        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        [JsonProperty("x.fields")]
        public XSafeZoneUserFormFields Fields
        {
            get { return (XSafeZoneUserFormFields)this; }
            // Stored through Set<XDataForm>, the same type that the DataForm property reads and
            // writes.
            set { Set<XDataForm>(value); }
        }

        public XStanzaError Error
        {
            get { return Get<XStanzaError>(); }
            set { Set(value); }
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("import");
        
        /// <summary>
        /// Lists the child names in the order application ids, data form, error. It is marked
        /// UsedImplicitly because no code in this class reads it. Keep this order in step when
        /// adding a child type.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {ApplicationIdsName, Messaging.Modules.DataForms.Protocol.XDataForm.XName, XStanzaError.XName};
        public static explicit operator XSafeZoneUserImport(XElement value) => Cast(value);

        /// <summary>
        /// Converts implicitly to the embedded data form. A null import converts to null.
        /// </summary>
        public static implicit operator XDataForm(XSafeZoneUserImport value) => value?.DataForm;
    }
}
