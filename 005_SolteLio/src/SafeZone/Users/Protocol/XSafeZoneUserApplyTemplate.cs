/*
 * Models an apply-template request that names a safe zone, a user account and a template, plus
 * three optional preserve flags, all stored as unnamespaced values on the apply-template element.
 * ArgumentValidate requires the three ids and leaves the flags unchecked.
 */
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserApplyTemplate: XFragment<XSafeZoneUserApplyTemplate>
    {
        public static explicit operator XSafeZoneUserApplyTemplate(XElement value) => Cast(value);

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName UserIdName = "user";
        private static readonly XName TemplateIdName = "template";
        private static readonly XName PreserveUserGroupsName = "preserve-user-groups";
        private static readonly XName PreserveRegionGroupsName = "preserve-region-groups";
        private static readonly XName PreserveRoleAccountsName = "preserve-role-accounts";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("apply-template");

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

        /// <summary>
        /// Nullable, so null is a third state separate from true and false, and validation accepts
        /// any of the three.
        /// </summary>
        public bool? PreserveUserGroups
        {
            get => Get<bool?>(PreserveUserGroupsName);
            set => Set(PreserveUserGroupsName, value);
        }

        public bool? PreserveRegionGroups
        {
            get => Get<bool?>(PreserveRegionGroupsName);
            set => Set(PreserveRegionGroupsName, value);
        }

        public bool? PreserveRoleAccounts
        {
            get => Get<bool?>(PreserveRoleAccountsName);
            set => Set(PreserveRoleAccountsName, value);
        }

        /// <summary>
        /// Checks only that the three identifiers are present. Their contents and formats are not
        /// inspected here, and the preserve flags may all be null.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(UserId), UserId);
            Argument.IsNotNull(nameof(TemplateId), TemplateId);
        }
    }
}
