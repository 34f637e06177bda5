using SolteLio.Messaging.Modules.SoftwareInformation.Protocol;
using SolteLio.Messaging.Diagnostics;
using PostSharp.Extensibility;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Protocol
{
    /// <summary>
    /// Property names for the software info feature negotiator.
    /// </summary>
    [HasInheritedAttribute]
    public class SoftwareInfoProperties
    {
        /// <summary>
        /// Gets a flag indicating feature has been negotiated.
        /// </summary>
        public static readonly XProperty<bool> IsNegotiated = new XProperty<bool>("XSoftwareInfo.IsNegotiated");

        /// <summary>
        /// Gets the software info sent from the stream initiator.
        /// </summary>
        public static readonly XProperty<XSoftwareInfo> SoftwareInfo = new XProperty<XSoftwareInfo>("XSoftwareInfo.SoftwareInfo");
    }
}
