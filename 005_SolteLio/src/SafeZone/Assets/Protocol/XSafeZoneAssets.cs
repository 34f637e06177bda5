/*
 * Wraps the XML element for a list of safe-zone assets. It holds the asset entries and a
 * result-set block as child fragments, with the safe zone id and a type value read by plain names.
 * The class declares no validation of its own.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssets : XFragment<XSafeZoneAssets>
    {
        public IEnumerable<XSafeZoneAsset> Assets { get { return GetAll<XSafeZoneAsset>(); } set { Set(value); } }

        public XRsmSet RsmSet { get { return Get<XRsmSet>(); } set { Set(value); } }

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        /// <summary>
        /// A free string that this class does not check against any list of values.
        /// </summary>
        public string Type { get { return Get<string>(TypeName); } set { Set(TypeName, value); } }

        public static explicit operator XSafeZoneAssets(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Marked UsedImplicitly because nothing in this class reads it. It lists asset entries
        /// before the result-set block.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
            new[]
            {
                XSafeZoneAsset.XName,
                XRsmSet.XName
            };

        /// <summary>
        /// Shares the assets namespace with the other asset messages, which tell the elements apart
        /// by local name.
        /// </summary>
        public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("assets");
        
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName TypeName = "type";
    }
}
