/*
 * Wraps the XML element that links one asset account to one safe zone, and both ids are required
 * whenever it is validated.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssetMembership : XFragment<XSafeZoneAssetMembership>
    {
        /// <summary>
        /// Kept next to XName as a separate string name for the same membership message.
        /// </summary>
        public const string JName = "szasset_membership";

        public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("membership");

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        public XAccountId AssetId { get { return Get<XAccountId>(AssetIdName); } set { Set(AssetIdName, value); } }

        public static explicit operator XSafeZoneAssetMembership(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Both ids must be present in every context, since the context argument is not read.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(AssetId), AssetId);
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
        }

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName AssetIdName = "asset";
    }
}
