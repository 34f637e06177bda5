/*
 * Models a create-user request for a safe zone. Scalar details such as the email, template,
 * status, SAML identity, invite flags and a plain password sit under unnamespaced names. Group ids
 * repeat as namespaced child elements, and the data form and structured password are children
 * located by type. The profile form can be handled either as the raw XDataForm or through the
 * Fields view, and the class converts implicitly to its data form. ArgumentValidate fixes which
 * parts a create request must carry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserCreate : XFragment<XSafeZoneUserCreate>
    {
        public static explicit operator XSafeZoneUserCreate(XElement value) => Cast(value);
        /// <summary>
        /// Yields null for a null wrapper and the DataForm child otherwise.
        /// </summary>
        public static implicit operator XDataForm(XSafeZoneUserCreate value) => value?.DataForm;

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";
        private static readonly XName EmailAddressName = "email";
        private static readonly XName TemplateIdName = "template";
        private static readonly XName StatusName = "status";
        private static readonly XName AcceptedEulaName = "accepted-eula";
        private static readonly XName SamlProviderIdName = "idp";
        private static readonly XName SamlUserIdName = "idp-user";
        private static readonly XName InviteName = "invite";
        private static readonly XName IgnoreOptOutName = "ignore-optout";
        private static readonly XName PlainPasswordName = "password";
        private static readonly XName ApplicationIdName = "application";
        /// <summary>
        /// Namespaced because group ids are repeated child elements read with GetAll, not single
        /// named values.
        /// </summary>
        private static readonly XName GroupIdsName = XSafeZoneUserNames.Namespace.GetName("group");

        /// <summary>
        /// Gives the order of the child elements: groups, data form, password, then a user element,
        /// and nothing in this class reads the array.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = new[]
                                                                  {
                                                                      GroupIdsName,
                                                                      XDataForm.XName,
                                                                      XSafeZoneUserPassword.XName,
                                                                      XSafeZoneUser.XName,
                                                                  };

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("create");

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public XAccountId UserId
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }

        public EmailAddress EmailAddress
        {
            get => Get<EmailAddress>(EmailAddressName);
            set => Set(EmailAddressName, value);
        }

        public XStringId TemplateId
        {
            get => Get<XStringId>(TemplateIdName);
            set => Set(TemplateIdName, value);
        }

        public string Status
        {
            get => Get<string>(StatusName);
            set => Set(StatusName, value);
        }

        public Uri AcceptedEula
        {
            get => (Uri)Get<XUri>(AcceptedEulaName);
            set => Set(AcceptedEulaName, value);
        }

        /// <summary>
        /// Stored under the idp name even though the property is called SamlEntityId, and
        /// SamlUserId pairs with it under idp-user.
        /// </summary>
        public string SamlEntityId
        {
            get => Get<string>(SamlProviderIdName);
            set => Set(SamlProviderIdName, value);
        }

        public string SamlUserId
        {
            get => Get<string>(SamlUserIdName);
            set => Set(SamlUserIdName, value);
        }

        public bool? Invite
        {
            get => Get<bool?>(InviteName);
            set => Set(InviteName, value);
        }

        public bool? IgnoreOptOut
        {
            get => Get<bool?>(IgnoreOptOutName);
            set => Set(IgnoreOptOutName, value);
        }

        /// <summary>
        /// A plain string value, separate from the structured Password child, and validation checks
        /// neither one against the other.
        /// </summary>
        public string PlainPassword
        {
            get => Get<string>(PlainPasswordName);
            set => Set(PlainPasswordName, value);
        }

        public IEnumerable<XStringId> GroupIds
        {
            get => GetAll<XStringId>(GroupIdsName);
            set => Set(GroupIdsName, value);
        }

        public XServerId ApplicationId
        {
            get => Get<XServerId>(ApplicationIdName);
            set => Set(ApplicationIdName, value);
        }

        public XDataForm DataForm
        {
            get => Get<XDataForm>();
            set => Set(value);
        }

        /// <summary>
        /// Serialized to JSON under x.fields. The getter converts the whole fragment, not just the
        /// DataForm child. The setter converts the fields to XDataFormFields, then to XDataForm,
        /// and stores the result through the same Set that DataForm uses.
        /// </summary>
        [JsonProperty("x.fields")]
        public XSafeZoneUserFormFields Fields
        {
            get => (XSafeZoneUserFormFields)(XFragment)this;
            set => Set((XDataForm)(XDataFormFields)value);
        }

        public XSafeZoneUserPassword Password
        {
            get => Get<XSafeZoneUserPassword>();
            set => Set(value);
        }

        /// <summary>
        /// Requires the safe zone, the data form and the email. The password may be absent but must
        /// be valid if given, and Status must be one of pending, pre, registered or alliance.
        /// UserId, TemplateId and the SAML values are not checked.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(DataForm), DataForm);
            Argument.IsNotNull(nameof(EmailAddress), EmailAddress);
            Argument.IsValidOrNull(context, nameof(Password), Password);
            Argument.IsOneOf(nameof(Status), Status, "pending", "pre", "registered", "alliance");
        }
    }
}
