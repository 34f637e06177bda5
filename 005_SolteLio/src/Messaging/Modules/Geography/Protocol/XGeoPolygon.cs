using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Geography.Protocol
{
    /// <summary>
    /// A closed area on the earth given by its corners in order.
    /// </summary>
    /// <example>
    /// <c>
    /// &lt;polygon xmlns='urn:soltelio:x:geography'&gt;
    ///     &lt;coordinates lat='45.0' lon='-75.0'/&gt;
    ///     &lt;coordinates lat='45.0' lon='-74.0'/&gt;
    ///     &lt;coordinates lat='46.0' lon='-74.0'/&gt;
    /// &lt;/polygon&gt;
    /// </c>
    /// </example>
    public class XGeoPolygon : XFragment<XGeoPolygon>
    {
        public static readonly XName XName = XGeoNames.Namespace.GetName("polygon");

        public static explicit operator XGeoPolygon(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The corners, in order.
        /// </summary>
        public IEnumerable<XGeoCoordinates> Coordinates
        {
            get => GetAll<XGeoCoordinates>();
            set => Set(value);
        }

        /// <summary>
        /// Every corner must be valid.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsValid<XGeoCoordinates>(context, nameof(Coordinates), Coordinates);
        }
    }
}
