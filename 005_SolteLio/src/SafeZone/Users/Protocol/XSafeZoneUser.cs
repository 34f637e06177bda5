/*
 * Represents a SafeZone user as an XML fragment whose typed properties read and write named values
 * through the base Get and Set helpers. The Has...Role flags check the role strings, and the Is...
 * status flags compare the status string. The deletion, disabled, protected and application flags,
 * along with the group ids, come from the attached tags. The user can be cast from an XElement and
 * converts implicitly to its embedded data form. Validation requires a SafeZone id and a user id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Saml.Protocol;
using SolteLio.Messaging.Modules.Tags.Domain;
using SolteLio.Messaging.Modules.Tags.Protocol;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUser : XFragment<XSafeZoneUser>
    {
        public const string JName = "szuser_user";

        public static explicit operator XSafeZoneUser(XElement value)
        {
            // The conversion from an XElement is left to the base Cast helper.
            return Cast(value);
        }

        // ReSharper disable once HeapView.ObjectAllocation.Evident
        // ReSharper disable once HeapView.BoxingAllocation
        public static implicit operator XDataForm(XSafeZoneUser value)
        {
            // A null user converts to a null form instead of throwing.
            return value?.DataForm;
        }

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

        public XStringId TemplateId
        {
            get => Get<XStringId>(TemplateIdName);
            set => Set(TemplateIdName, value);
        }

        public string Alias
        {
            get => Get<string>(AliasName);
            set => Set(AliasName, value);
        }

        public IEnumerable<XSamlAlias> SamlAliases
        {
            // No XName is passed here, so the values are looked up by the XSamlAlias type itself.
            get => GetAll<XSamlAlias>();
            set => Set(value);
        }

        [JsonProperty("{urn:intrinsic:x:saml:2.0}alias")]
        public string SamlAliasesJson => throw new NotSupportedException();

        public IEnumerable<string> RoleAccounts
        {
            // Roles use the namespaced "role" name, while most other values use plain local names
            // such as "alias".
            get => GetAll<string>(RoleAccountsName);
            set => Set(RoleAccountsName, value);
        }

        /// <summary>
        /// Every role flag re-reads RoleAccounts and does an exact, case-sensitive match, so
        /// "Administrator" would not count. This one is the only role without the "safezone-"
        /// prefix.
        /// </summary>
        public bool HasAdministratorRole => RoleAccounts.Contains("administrator");

        public bool HasAlertAcknowledgerRole => RoleAccounts.Contains("safezone-alert-acknowledger");

        public bool HasAlertAdministratorRole => RoleAccounts.Contains("safezone-alert-administrator");

        public bool HasAlertHistoryRole => RoleAccounts.Contains("safezone-alert-history");

        public bool HasAlertRaiserRole => RoleAccounts.Contains("safezone-alert-raiser");

        public bool HasAlertResolverRole => RoleAccounts.Contains("safezone-alert-resolver");

        public bool HasAlertRestorerRole => RoleAccounts.Contains("safezone-alert-restorer");

        public bool HasAssetAdministratorRole => RoleAccounts.Contains("safezone-asset-administrator");

        public bool HasAssetHistoryRole => RoleAccounts.Contains("safezone-asset-history");

        public bool HasCheckInAdministratorRole => RoleAccounts.Contains("safezone-checkin-administrator");

        public bool HasCheckInHistoryRole => RoleAccounts.Contains("safezone-checkin-history");

        public bool HasCheckInViewerRole => RoleAccounts.Contains("safezone-checkin-viewer");

        public bool HasMessageAdministratorRole => RoleAccounts.Contains("safezone-message-administrator");

        public bool HasMessageHistoryRole => RoleAccounts.Contains("safezone-message-history");

        public bool HasNotificationAdministratorRole => RoleAccounts.Contains("safezone-notification-administrator");

        public bool HasNotificationPowerSenderRole => RoleAccounts.Contains("safezone-notification-power-sender");

        public bool HasNotificationTemplateSenderRole => RoleAccounts.Contains("safezone-notification-template-sender");

        public bool HasNotificationViewerRole => RoleAccounts.Contains("safezone-notification-viewer");

        public bool HasUserViewerRole => RoleAccounts.Contains("safezone-user-viewer");

        public DateTimeOffset? Created
        {
            // The dates are read as nullable, so an absent value gives null rather than a default
            // date.
            get => Get<DateTimeOffset?>(CreatedName);
            set => Set(CreatedName, value);
        }

        public DateTimeOffset? Invited
        {
            get => Get<DateTimeOffset?>(InvitedName);
            set => Set(InvitedName, value);
        }

        public DateTimeOffset? Registered
        {
            get => Get<DateTimeOffset?>(RegisteredName);
            set => Set(RegisteredName, value);
        }

        public DateTimeOffset? PreRegistered
        {
            get => Get<DateTimeOffset?>(PreRegisteredName);
            set => Set(PreRegisteredName, value);
        }

        public DateTimeOffset? LastUpdated
        {
            get => Get<DateTimeOffset?>(LastUpdatedName);
            set => Set(LastUpdatedName, value);
        }

        public DateTimeOffset? LastVerifyEmail
        {
            get => Get<DateTimeOffset?>(LastVerifyEmailName);
            set => Set(LastVerifyEmailName, value);
        }

        /* Get when coming from SZG, this records the last time a forgot password email was sent to this user*/
        public DateTimeOffset? LastPasswordEmail
        {
            get => Get<DateTimeOffset?>(LastPasswordEmailName);
            set => Set(LastPasswordEmailName, value);
        }

        /* Get when coming from SZG, likely to be extended in the future*/
        public string Status
        {
            get => Get<string>(StatusName);
            set => Set(StatusName, value);
        }

        /* Get when coming from SZG that denotes the user has completed the registration process*/
        public bool IsRegistered => Status == "registered";

        /* Get when coming from SZG that denotes the user has been Pre-Registered in the SafeZone Portal, but has not completed the question phase*/
        public bool IsPre => Status == "pre";

        /* Get when coming from SZG that denotes the user is awaiting administrator approval of the account but has completed the Questions phase*/
        public bool IsPending => Status == "pending";

        /* Get when coming from SZG that denotes the user is an alliance guest user (Invite Registration process with limited permissions until account is promoted to primary organisation)*/
        public bool IsAllianceGuest => Status == "alliance";

        public XDataForm DataForm
        {
            get => Get<XDataForm>();
            set => Set(value);
        }

        [JsonProperty("x.fields")]
        public XSafeZoneUserFormFields Fields
        {
            // The getter views this whole fragment as fields. The setter converts the fields into
            // a data form and stores it as DataForm, so reads and writes go through different
            // shapes.
            get => (XSafeZoneUserFormFields)(XFragment)this;
            set => Set((XDataForm)(XDataFormFields)value);
        }

        public XTags Tags
        {
            get => Get<XTags>();
            set => Set(value);
        }

        /// <summary>
        /// Substituting XTags.Empty lets every tag-derived member below run without a null check.
        /// </summary>
        public XTags TagsOrEmpty => Tags ?? XTags.Empty;
                                              
        public IEnumerable<XStringId> GroupIds => TagsOrEmpty.GetUserGroupIds();

        /// <summary>
        /// This differs from GroupIds only by passing true to GetUserGroupIds.
        /// </summary>
        public IEnumerable<XStringId> CustomGroupIds => TagsOrEmpty.GetUserGroupIds(true);

        /// <summary>
        /// Tag text is compared with TagComparer against tag strings computed once at type
        /// initialisation. The same pattern is used for disabled and protected.
        /// </summary>
        public bool IsDeleted => TagsOrEmpty.Select(x => x.Tag).Contains(DeletedTag, TagComparer.Instance);

        public bool IsDisabled => TagsOrEmpty.Select(x => x.Tag).Contains(DisabledTag, TagComparer.Instance);

        public bool IsProtected => TagsOrEmpty.Select(x => x.Tag).Contains(ProtectedTag, TagComparer.Instance);

        /// <summary>
        /// Only tags matching "safezone"/"application" count, and each tag value is cast to a
        /// server id.
        /// </summary>
        public IEnumerable<XServerId> ApplicationIds => TagsOrEmpty.Where(x => x.IsMatch("safezone", "application")).Select(x => (XServerId)x.Value);

        /// <summary>
        /// Each application flag rebuilds ApplicationIds and looks for one well-known id.
        /// </summary>
        public bool HasSafeZoneAppApplication => ApplicationIds.Contains(SolteLio.Applications.ApplicationIds.SafeZoneAppId);

        public bool HasOmniGuardApplication => ApplicationIds.Contains(SolteLio.Applications.ApplicationIds.OmniGuardId);

        public bool HasCommandApplication => ApplicationIds.Contains(SolteLio.Applications.ApplicationIds.CommandId);

        public bool HasSafeTransApplication => ApplicationIds.Contains(SolteLio.Applications.ApplicationIds.SafeTransId);

        public string Version
        {
            get => Get<string>(VersionName);
            set => Set(VersionName, value);
        }

        public override void ArgumentValidate(string context)
        {
            // Only these two values are required; every other property may be absent.
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(UserId), UserId);
        }

        private static readonly XName AliasName = "alias";
        private static readonly XName CreatedName = "created";
        private static readonly XName InvitedName = "invited";
        /// <summary>
        /// Each tag string is taken from a freshly built tag once, so the checks above reuse the
        /// same text.
        /// </summary>
        private static readonly string DeletedTag = XBuilderExtensions.DeletedTag(XFragment<XTag>.Build).Tag;
        private static readonly string DisabledTag = XBuilderExtensions.DisabledTag(XFragment<XTag>.Build).Tag;
        private static readonly string ProtectedTag = XBuilderExtensions.ProtectedTag(XFragment<XTag>.Build).Tag;

        // ReSharper disable once HeapView.BoxingAllocation
        private static readonly XName RoleAccountsName = XSafeZoneUserNames.Namespace.GetName("role");

        // ReSharper disable once UnusedMember.Local
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { XSamlAlias.XName, RoleAccountsName, XDataForm.XName, XTags.XName };
        private static readonly XName LastPasswordEmailName = "last-password-email";
        private static readonly XName LastVerifyEmailName = "last-verify-email";
        private static readonly XName PreRegisteredName = "pre-registered";
        private static readonly XName RegisteredName = "registered";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StatusName = "status";
        private static readonly XName TemplateIdName = "template";
        private static readonly XName LastUpdatedName = "last-updated";
        private static readonly XName UserIdName = "user";
        private static readonly XName VersionName = "ver";

        /// <summary>
        /// The root element is "user" in the SafeZone user namespace, while UserIdName is a plain
        /// "user" without a namespace.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("user");
    }
}
