namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// Contains fields that represent the identifiers within the protocol namespace of authentication used to authenticate connections within the pub-sub architecture.
    /// </summary>
    public static class SaslTags
    {
        /// <summary>
        /// The registered qualified name of the <i>application</i> value within the protocol namespace used during an authentication.
        /// </summary>
        /// <remarks>
        /// This value is the associated <see cref="XServerId"/> of the <see cref="XAuth"/> received when an authentication succeeds and an application then initiates authentication for connection for their application.
        /// </remarks>
        public const string ApplicationIdName = "application";

        /// <summary>
        /// The registered qualified name of the <i>device</i> value within the protocol namespace used during an authentication.
        /// </summary>
        /// <remarks>
        /// This value is the associated <see cref="string"/> of the <see cref="XAuth"/> received when an authentication succeeds and an application then initiates authentication for connection for their device.
        /// </remarks>
        public const string DeviceIdName = "device";

        /// <summary>
        /// The registered qualified name of the <i>sasl</i> value within the protocol namespace.
        /// </summary>
        public const string Namespace = "sasl";
    }
}
