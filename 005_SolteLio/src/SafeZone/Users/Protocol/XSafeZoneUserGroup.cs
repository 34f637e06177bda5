/*
 * Models a user group as a group element in the user namespace. It holds a safe zone id, a group
 * id, a type, a version, any number of supervisor account ids and an optional child data form.
 * Typed group settings are read through Fields, which wraps this fragment so that it reads and
 * writes the child form in place. ArgumentValidate requires a safe zone id and a group id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserGroup : XFragment<XSafeZoneUserGroup>
    {
        public const string JName = "szuser_group";
        private static readonly XName SupervisorIdsName = XSafeZoneUserNames.Namespace.GetName("supervisor");

        /// <summary>
        /// Lists supervisor elements before the data form element. The UsedImplicitly mark shows it
        /// is read by code outside this class.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            SupervisorIdsName,
            XDataForm.XName
        };

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("group");
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName IdName = "id";
        private static readonly XName TypeName = "type";
        private static readonly XName VersionName = "ver";

        public static explicit operator XSafeZoneUserGroup(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Returns null both for a null group and for a group with no child form.
        /// </summary>
        public static implicit operator XDataForm(XSafeZoneUserGroup value)
        {
            return value?.DataForm;
        }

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

        public IEnumerable<XAccountId> SupervisorsIds
        {
            get { return GetAll<XAccountId>(SupervisorIdsName); }
            set { Set(SupervisorIdsName, value); }
        }

        public string Type
        {
            get { return Get<string>(TypeName); }
            set { Set(TypeName, value); }
        }

        /// <summary>
        /// Exact, case-sensitive comparisons with Type. When Type is null or any other string, all
        /// three flags are false.
        /// </summary>
        public bool IsClosed => Type == "closed";

        public bool IsOpen => Type == "open";

        public bool IsWhitelist => Type == "whitelist";

        public string Version
        {
            get { return Get<string>(VersionName); }
            set { Set(VersionName, value); }
        }

        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        [JsonProperty("x.fields")]
        public XSafeZoneUserGroupFormFields Fields
        {
            // Builds a new wrapper on each access, bound to this fragment as parent, so reads see
            // the current child form. Setting a field on it creates and attaches a form when none
            // exists.
            get { return (XSafeZoneUserGroupFormFields)(XFragment)this; }
            // Converts through the wrappers' implicit operator: a null wrapper gives null, and a
            // wrapper with no form gives XDataForm.Empty.
            set { Set((XDataForm) value); }
        }

        /// <summary>
        /// Uses the form's display_name when present, otherwise the group id as a string.
        /// </summary>
        public string DisplayNameOrId => Fields.DisplayName ?? (string)Id;

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(Id), Id);
        }
    }
}
