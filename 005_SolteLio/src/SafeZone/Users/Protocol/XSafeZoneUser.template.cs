/*
 * Wraps the namespaced "template" element that describes a safe zone user template. Each property
 * reads or writes a child value through the base Get, Set and GetAll helpers, keyed by the static
 * XNames at the end of the class. The nested Asset and Subscriptions fragments each have a Has
 * check that tests for the element by name. ArgumentValidate requires the identity fields and
 * checks the nested fragments only when they are present.
 */
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplate : XFragment<XSafeZoneUserTemplate>
    {
        public const string JName = "szuser_template";

        /// <summary>
        /// Explicit conversion from a raw XElement, done through the base Cast.
        /// </summary>
        public static explicit operator XSafeZoneUserTemplate(XElement value)
        {
            return Cast(value);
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

        public XStringId FormId
        {
            get => Get<XStringId>(FormIdName);
            set => Set(FormIdName, value);
        }

        public string Description
        {
            get => Get<string>(DescriptionName);
            set => Set(DescriptionName, value);
        }

        /// <summary>
        /// Read with GetAll, so the getter returns every "application" value. The setter replaces
        /// them with the given sequence.
        /// </summary>
        public IEnumerable<XServerId> ApplicationIds
        {
            get => GetAll<XServerId>(ApplicationIdsName);
            set => Set(ApplicationIdsName, value);
        }

        public IEnumerable<XStringId> UserGroupIds
        {
            get => GetAll<XStringId>(UserGroupIdsName);
            set => Set(UserGroupIdsName, value);
        }

        public IEnumerable<XStringId> RegionGroupIds
        {
            get => GetAll<XStringId>(RegionGroupIdsName);
            set => Set(RegionGroupIdsName, value);
        }

        public IEnumerable<string> RoleAccounts
        {
            get => GetAll<string>(RoleAccountsName);
            set => Set(RoleAccountsName, value);
        }

        /// <summary>
        /// Tests only whether the namespaced "asset" element exists, without building the wrapper.
        /// </summary>
        public bool HasAsset => HasElem(XSafeZoneUserTemplateAsset.XName);

        public XSafeZoneUserTemplateAsset Asset
        {
            get => Get<XSafeZoneUserTemplateAsset>();
            set => Set(value);
        }

        public bool HasSubscriptions => HasElem(XSafeZoneUserTemplateSubscriptions.XName);

        public XSafeZoneUserTemplateSubscriptions Subscriptions
        {
            get => Get<XSafeZoneUserTemplateSubscriptions>();
            set => Set(value);
        }

        public string Version
        {
            get => Get<string>(VersionName);
            set => Set(VersionName, value);
        }

        /// <summary>
        /// Only SafeZoneId, Id and Description are required, and Description must also be
        /// non-empty. FormId, Version and the id lists are not checked. Asset and Subscriptions
        /// pass when null and are checked in the caller's context when present.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(Id), Id);
            Argument.IsNotEmpty(nameof(Description), Description);

            Argument.IsValidOrNull(context, nameof(Asset), Asset);
            Argument.IsValidOrNull(context, nameof(Subscriptions), Subscriptions);
        }

        /// <summary>
        /// The four list element names are in the safe zone user namespace, while the scalar names
        /// below have no namespace.
        /// </summary>
        private static readonly XName ApplicationIdsName = XSafeZoneUserNames.Namespace.GetName("application");
        private static readonly XName UserGroupIdsName = XSafeZoneUserNames.Namespace.GetName("user-group");
        private static readonly XName RegionGroupIdsName = XSafeZoneUserNames.Namespace.GetName("region-group");
        private static readonly XName RoleAccountsName = XSafeZoneUserNames.Namespace.GetName("role");
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName IdName = "id";
        private static readonly XName FormIdName = "form";
        private static readonly XName DescriptionName = "desc";
        private static readonly XName VersionName = "ver";

        /// <summary>
        /// Element name of the template itself, which differs from the JName text.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("template");
    }
}
