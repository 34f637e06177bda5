/*
 * Wraps a config element: safezone id and version attributes plus a single data-form child. Fields
 * presents the config as typed form fields, and assigning Fields turns them back into a data form
 * that replaces the current one. Converting the config to an XDataForm yields that child.
 */
using SolteLio.Annotations;
using Newtonsoft.Json;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Core.Protocol
{
    [PublicAPI]
    public partial class XSafeZoneConfig : XFragment<XSafeZoneConfig>
    {
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {XDataForm.XName};

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName VersionName = "ver";

        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("config");

        public static explicit operator XSafeZoneConfig([CanBeNull] XElement value) => Cast(value);
        /// <summary>
        /// A null config converts to a null form, not an exception.
        /// </summary>
        public static implicit operator XDataForm([CanBeNull] XSafeZoneConfig value) => value?.DataForm;

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }
        public XDataForm DataForm
        {
            get => Get<XDataForm>();
            set => Set(value);
        }

        [JsonProperty("x.fields")]
        public XSafeZoneConfigFormFields Fields
        {
            // Returns this config converted to a fields view, so each read reflects the current
            // data form.
            get => this;
            set => Set((XDataForm) value);
        }

        public string Version
        {
            get => Get<string>(VersionName);
            set => Set(VersionName, value);
        }

        /// <summary>
        /// Both the safezone id and the data form must be present.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(DataForm), DataForm);
        }
    }
}
