/*
 * Describes a mass-remove request against one group in a safe zone. It has the same shape as
 * mass-add: repeated user id elements, then an optional tags match, plus group and safe zone
 * values under names without a namespace. ArgumentValidate requires only the safe zone id and the
 * group id.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserGroupMassRemove : XFragment<XSafeZoneUserGroupMassRemove>
    {
        /// <summary>
        /// Namespaced and repeatable, unlike the single group and safe zone values.
        /// </summary>
        private static readonly XName UserIdsName = XSafeZoneUserNames.Namespace.GetName("user");

        /// <summary>
        /// Lists user elements ahead of the tags match element. The UsedImplicitly mark shows it is
        /// read by code outside this class.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            UserIdsName,
            XTagsMatch.XName
        };

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("mass-remove");
        private static readonly XName GroupIdName = "group";
        private static readonly XName SafeZoneIdName = "safezone";

        public static explicit operator XSafeZoneUserGroupMassRemove(XElement value)
        {
            return Cast(value);
        }

        public XStringId GroupId
        {
            get {  return Get<XStringId>(GroupIdName); }
            set { Set(GroupIdName, value);}
        }

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        public XTagsMatch TagsMatch
        {
            get { return Get<XTagsMatch>(); }
            set { Set(value); }
        }

        /// <summary>
        /// GetAll collects every user element, and the setter replaces them with the given
        /// sequence.
        /// </summary>
        public IEnumerable<XAccountId> UserIds
        {
            get { return GetAll<XAccountId>(UserIdsName); }
            set { Set(UserIdsName, value); }
        }

        /// <summary>
        /// Neither UserIds nor TagsMatch is checked, so an empty selection passes validation.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(GroupId), GroupId);
        }
    }
}
