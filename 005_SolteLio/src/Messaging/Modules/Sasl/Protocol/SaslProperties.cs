using System;

namespace SolteLio.Messaging.Modules.Sasl.Protocol {
    /// <summary> Provides the stream properties recorded by SASL negotiation. </summary>
    public static class SaslProperties {
        /// <summary> The application id. </summary>
        public static readonly XProperty<XServerId> ApplicationId = new XProperty<XServerId>("XSasl.ApplicationId");
        /// <summary> The device id. </summary>
        public static readonly XProperty<string> DeviceId = new XProperty<string>("XSasl.DeviceId");
        /// <summary> The expiry. </summary>
        public static readonly XProperty<DateTimeOffset?> Expiry = new XProperty<DateTimeOffset?>("XSasl.Expiry");
        /// <summary> Whether SASL has been negotiated. </summary>
        public static readonly XProperty<bool> IsNegotiated = new XProperty<bool>("XSasl.IsNegotiated");
        /// <summary> The negotiated mechanism. </summary>
        public static readonly XProperty<string> Mechanism = new XProperty<string>("XSasl.Mechanism");
    }
}
