using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Represents a user's profile.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserProfile : XFragment<XSafeZoneUserProfile>
    {
        /// <summary>
        /// The safezone name.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// The user name.
        /// </summary>
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("profile");

        /// <summary>
        /// The unique school identifier containing this profile.
        /// </summary>
        [CanBeNull]
        public XServerId SafeZoneId
        {
            // Required by ArgumentValidate, although reads return null when the attribute is
            // absent.
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The unique user identifier.
        /// </summary>
        [CanBeNull]
        public XAccountId UserId
        {
            // Also required by ArgumentValidate, together with SafeZoneId and DataForm.
            get => this.Get<XAccountId>(UserIdName);
            set => this.Set(UserIdName, value);
        }

        /// <summary>
        /// Field containing the actual values.
        /// </summary>
        [CanBeNull]
        public XDataForm DataForm
        {
            // The profile values live in a single child data form. Setting replaces that child
            // element.
            get => this.Get<XDataForm>();
            set => this.Set(value);
        }

        /// <summary>
        /// Field containing the actual values.
        /// </summary>
        [CanBeNull]
        [JsonProperty("x.fields")]
        public XSafeZoneUserFormFields Fields
        {
            // This is a second typed view over the same fragment, not a separate child element.
            // Writes are stored as the data form, so Fields and DataForm always reflect one
            // underlying element.
            get => (XSafeZoneUserFormFields)(XFragment)this;
            set => this.Set((XDataForm) value);
        }
        
        /// <summary>
        /// Create a <see cref="XSafeZoneUserProfile"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserProfile"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserProfile(XElement value) => Cast(value);

        /// <summary>
        /// Get the <see cref="XDataForm"/> of an existing <see cref="XSafeZoneUserProfile"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XDataForm"/>.</returns>
        [CanBeNull]
        public static implicit operator XDataForm(XSafeZoneUserProfile value) => value?.DataForm;

        /// <summary>
        /// Create a different instance of this value that does not point to the same XML tree.
        /// </summary>
        /// <returns>A copy of this value.</returns>
        [NotNull]
        public XSafeZoneUserProfile AsOptional()
        {
            // Unseal first so the copy can be changed without altering this instance's tree. If
            // DataForm is null, the next line throws.
            var item = this.AsUnsealed();
            // The form is swapped for its optional variant on the copy only; the original profile
            // keeps its form as it was.
            item.DataForm = item.DataForm.AsOptional();
            return item;
        }

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="context">The validation context.</param>
        public override void ArgumentValidate(string context)
        {
            // A profile is only valid with a school, a user and a form; the annotations alone do
            // not enforce this.
            Argument.IsNotNull(nameof(this.SafeZoneId), this.SafeZoneId);
            Argument.IsNotNull(nameof(this.UserId), this.UserId);
            Argument.IsNotNull(nameof(this.DataForm), this.DataForm);
        }
    }
}
