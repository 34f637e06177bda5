/*
 * Typed view of one template category element, carrying its id, owning safezone, a data form and
 * tags. The data form doubles as the category's metadata. Fields reinterprets the category as a
 * form-fields view, and that view's DisplayName feeds DisplayNameOrId, while unlabeled form fields
 * are exposed as substitution fields. ArgumentValidate needs the safezone, the id and a non-empty
 * display name or id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using Newtonsoft.Json;
using static SolteLio.SafeZone.Notifications.Protocol.XSafeZoneNotificationNames;
using static SolteLio.SafeZone.Notifications.Protocol.XSafeZoneNotificationTags;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public class XSafeZoneNotificationTemplateCategory : XFragment<XSafeZoneNotificationTemplateCategory>
    {
        public static explicit operator XSafeZoneNotificationTemplateCategory(XElement value)
        {
            return Cast(value);
        }

        public static implicit operator XDataForm(XSafeZoneNotificationTemplateCategory value)
        {
            return value?.DataForm;
        }

        #region Implementation of IXElement

        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            XDataForm.XName,
            XTags.XName
        };

        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName(@"template-category");

        #endregion

        #region Names

        private static readonly XName IdName = @"id";
        private static readonly XName SafeZoneIdName = @"safezone";

        public const string JName = @"sznotify_template_category";

        #endregion

        // Child Elements

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        public XStringId Id
        {
            get { return Get<XStringId>(IdName); }
            set { Set(IdName, value); }
        }

        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        /// <summary>
        /// The getter converts the whole category into the fields view; the setter converts that
        /// view back to an XDataForm and stores it as the child form.
        /// </summary>
        [JsonProperty(@"x.fields")]
        public XSafeZoneNotificationTemplateCategoryFormFields Fields
        {
            get { return (XSafeZoneNotificationTemplateCategoryFormFields) this; }
            set { Set((XDataForm) value); }
        }

        /// <summary>
        /// Falls back to the string form of Id when the form gives no display name.
        /// </summary>
        public string DisplayNameOrId => Fields.DisplayName ?? (string) Id;

        /// <summary>
        /// Returns the fields whose label is null. When there is no data form, the null-conditional
        /// chain gives null, so an empty sequence is returned instead.
        /// </summary>
        public IEnumerable<XDataField> SubstitutionFields => DataForm?.Fields.Where(x => x.Label == null) ??
                                                             Enumerable.Empty<XDataField>();

        public XTags Tags
        {
            get { return Get<XTags>(); }
            set { Set(value); }
        }

        /// <summary>
        /// A new form is built around the field and then stripped of metadata as a whole; an
        /// existing form gets the stripped field added or replaced.
        /// </summary>
        private void AddToDataForm(XDataField dataField)
        {
            if (DataForm == null)
                DataForm = new XDataForm { dataField }.WithoutMetadata(true, true);
            else
                DataForm.AddOrReplace(dataField.WithoutMetadata(true, true));
        }

        #region Overrides of XFragment<XTemplate>

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(Id), Id);
            Argument.IsNotEmpty(nameof(DisplayNameOrId), DisplayNameOrId);
        }

        #endregion
    }
}
