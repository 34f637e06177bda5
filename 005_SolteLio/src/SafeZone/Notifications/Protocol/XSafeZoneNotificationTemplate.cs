/*
 * Typed view of a notification template element named template. It ties a template id, an optional
 * category id and the owning safezone to its channel sections (recipients, push, sms, email,
 * desktop), a data form and tags. Child sections are read and written by type through the
 * XFragment Get and Set helpers, while id, category and safezone are addressed by name.
 * ArgumentValidate insists only on the safezone and the id. The implicit conversion lets a
 * template be passed wherever an XDataForm is expected.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using Newtonsoft.Json;
using static SolteLio.SafeZone.Notifications.Protocol.XSafeZoneNotificationNames;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public class XSafeZoneNotificationTemplate : XFragment<XSafeZoneNotificationTemplate>
    {
        public static explicit operator XSafeZoneNotificationTemplate(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Yields the template's data form, or null when the template itself is null.
        /// </summary>
        public static implicit operator XDataForm(XSafeZoneNotificationTemplate value)
        {
            return value?.DataForm;
        }

        #region Implementation of IXElement

        /// <summary>
        /// Child element names in a fixed sequence, with recipients first and tags last.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            XSafeZoneNotificationRecipients.XName,
            XSafeZoneNotificationPush.XName,
            XSafeZoneNotificationSms.XName,
            XSafeZoneNotificationEmail.XName,
            XSafeZoneNotificationDesktop.XName,
            XDataForm.XName,
            XTags.XName
        };

        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName(@"template");

        #endregion

        #region Names

        private static readonly XName IdName = @"id";
        private static readonly XName SafeZoneIdName = @"safezone";
        private static readonly XName CategoryIdName = @"category";

        /// <summary>
        /// Public constant name for this template type, separate from the XML element name held in
        /// XName.
        /// </summary>
        public const string JName = @"sznotify_template";

        #endregion

        // Child Elements

        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        public XSafeZoneNotificationEmail Email
        {
            get { return Get<XSafeZoneNotificationEmail>(); }
            set { Set(value); }
        }

        public XSafeZoneNotificationDesktop Desktop
        {
            get { return Get<XSafeZoneNotificationDesktop>(); }
            set { Set(value); }
        }

        public XStringId Id
        {
            get { return Get<XStringId>(IdName); }
            set { Set(IdName, value); }
        }

        public XStringId CategoryId
        {
            get { return Get<XStringId>(CategoryIdName); }
            set { Set(CategoryIdName, value); }
        }

        public XSafeZoneNotificationPush Push
        {
            get { return Get<XSafeZoneNotificationPush>(); }
            set { Set(value); }
        }

        public XSafeZoneNotificationRecipients Recipients
        {
            get { return Get<XSafeZoneNotificationRecipients>(); }
            set { Set(value); }
        }

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        public XSafeZoneNotificationSms Sms
        {
            get { return Get<XSafeZoneNotificationSms>(); }
            set { Set(value); }
        }

        public XTags Tags
        {
            get { return Get<XTags>(); }
            set { Set(value); }
        }

        #region Overrides of XFragment<XTemplate>

        /// <summary>
        /// Requires SafeZoneId and Id. CategoryId and every channel section may be absent, and the
        /// context argument is not consulted.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(Id), Id);
        }

        #endregion
    }
}
