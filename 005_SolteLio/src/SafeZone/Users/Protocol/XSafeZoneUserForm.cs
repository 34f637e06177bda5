/*
 * Represents a safe zone user form as an XML fragment in the safe zone user namespace. It reads
 * and writes the safezone, id and ver values and an embedded data form through the base class's
 * Get and Set helpers. Fields gives a typed view of the same form, and setting it replaces the
 * data form. AsOptional swaps in the optional variant of the data form, while ArgumentValidate
 * requires the safezone id, id and data form.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System.Xml.Linq;

    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using Newtonsoft.Json;

    public class XSafeZoneUserForm : XFragment<XSafeZoneUserForm>
    {
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName IdName         = "id";
        private static readonly XName VersionName    = "ver";

        /// <summary>
        /// The new modifier hides the base class's XName; unlike the unqualified keys above, this
        /// name is qualified by the safe zone user namespace.
        /// </summary>
        public static readonly new XName XName = XSafeZoneUserNames.Namespace.GetName("form");

        public const string JName = "szuser_form";

        /// <summary>
        ///     Converts a <see cref="XElement" /> to the appropriate
        ///     <see cref="XSafeZoneUserForm" /> instance.
        /// </summary>
        public static explicit operator XSafeZoneUserForm(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        ///     Converts a <see cref="XSafeZoneUserForm" /> to its corresponding
        ///     <see cref="XDataForm" /> instance.
        /// </summary>
        public static implicit operator XDataForm(XSafeZoneUserForm value)
        {
            // The null-conditional access means a null form converts to a null data form instead
            // of throwing.
            return value?.DataForm;
        }

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }

        public XDataForm DataForm
        {
            get => Get<XDataForm>();
            set => Set(value);
        }

        [JsonProperty("x.fields")]
        public XSafeZoneUserFormFields Fields
        {
            // Casting through the XFragment base selects the fields type's explicit conversion
            // from a fragment.
            get => (XSafeZoneUserFormFields)(XFragment)this;
            set => Set((XDataForm)value);
        }

        public string Version
        {
            get => Get<string>(VersionName);
            set => Set(VersionName, value);
        }

        public XSafeZoneUserForm AsOptional()
        {
            var message = (XSafeZoneUserForm)this.AsUnsealed();
            // DataForm is dereferenced without a null check, so this requires the form to already
            // hold a data form.
            message.DataForm = message.DataForm.AsOptional();
            return message;
        }

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(
                nameof(SafeZoneId),
                SafeZoneId);
            Argument.IsNotNull(
                nameof(Id),
                Id);
            Argument.IsNotNull(
                nameof(DataForm),
                DataForm);
        }
    }
}
