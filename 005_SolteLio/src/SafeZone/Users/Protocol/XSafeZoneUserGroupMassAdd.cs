/*
 * Describes a mass-add request against one group in a safe zone. Members are given as any number
 * of user account ids and an optional tags match, ordered with user elements before the tags
 * match. Only the safe zone id and the group id are required by ArgumentValidate.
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
    public class XSafeZoneUserGroupMassAdd : XFragment<XSafeZoneUserGroupMassAdd>
    {
        /// <summary>
        /// Namespaced and read with GetAll, so it stands for many elements. The group and safe zone
        /// names below have no namespace.
        /// </summary>
        private static readonly XName UserIdsName = XSafeZoneUserNames.Namespace.GetName("user");

        /// <summary>
        /// Lists the user id elements before the tags match element. The UsedImplicitly mark shows
        /// it is read by code outside this class.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            UserIdsName,
            XTagsMatch.XName
        };

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("mass-add");
        private static readonly XName GroupIdName = "group";
        private static readonly XName SafeZoneIdName = "safezone";

        public static explicit operator XSafeZoneUserGroupMassAdd(XElement value)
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
        /// The getter collects every element with this name, and the setter replaces them with the
        /// given sequence.
        /// </summary>
        public IEnumerable<XAccountId> UserIds
        {
            get { return GetAll<XAccountId>(UserIdsName); }
            set { Set(UserIdsName, value); }
        }

        /// <summary>
        /// UserIds and TagsMatch are not checked, so a request may carry only one of them, or
        /// neither.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(GroupId), GroupId);
        }
    }
}
