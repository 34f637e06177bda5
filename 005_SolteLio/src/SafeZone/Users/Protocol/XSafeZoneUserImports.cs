/*
 * Batches user imports for one safe zone, together with an invite flag and a sequence of group
 * ids. It collects XSafeZoneUserImport children, which Add appends and enumeration walks through
 * the Imports property. ArgumentValidate requires a safe zone id and at least one import.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    public class XSafeZoneUserImports : XFragment<XSafeZoneUserImports>, IEnumerable<XSafeZoneUserImport>
    {
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public bool? Invite
        {
            get { return Get<bool?>(InviteName); }
            set { Set(InviteName, value); }
        }

        private static readonly XName InviteName = "invite";

        public IEnumerable<XStringId> GroupIds
        {
            get { return GetAll<XStringId>(GroupIdsName); }
            set { Set(GroupIdsName, value); }
        }

        /// <summary>
        /// Group ids use a namespaced name read through GetAll, unlike the plain safezone and
        /// invite names.
        /// </summary>
        private static readonly XName GroupIdsName = XSafeZoneUserNames.Namespace.GetName("group");

        public IEnumerable<XSafeZoneUserImport> Imports
        {
            get { return GetAll<XSafeZoneUserImport>(); }
            set { Set(value); }
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("imports");

        /// <summary>
        /// Follows the same pattern as the groups list. A null import is dropped, and the first
        /// import goes through the Imports setter. Later imports are inserted right after the
        /// current last one, so two Add calls give two children in call order.
        /// </summary>
        public void Add(XSafeZoneUserImport value)
        {
            if (value == null) return;

            XSafeZoneUserImport last = this.Imports.LastOrDefault();
            if (last == null)
            {
                this.Imports = new[] { value };
                return;
            }

            last.Element.AddAfterSelf((XElement)value);
        }

        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            // IsNotEmpty on the sequence rejects a batch with no imports, so at least one import
            // must be present before validation passes.
            Argument.IsNotEmpty(nameof(Imports), Imports);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        public IEnumerator<XSafeZoneUserImport> GetEnumerator() => Imports.GetEnumerator();
        public static explicit operator XSafeZoneUserImports(XElement value) => Cast(value);
    }
}
