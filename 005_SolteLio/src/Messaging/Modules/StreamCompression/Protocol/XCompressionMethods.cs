namespace SolteLio.Messaging.Modules.StreamCompression.Protocol
{
    /// <summary>
    /// Contains identifiers for objects with a method value of type <see cref="string"/> that represent methods for compression.
    /// </summary>
    public static class XCompressionMethods
    {
        /// <summary>
        /// The name of a method that represents compression using Zlib.
        /// </summary>
        /// <remarks>
        /// During this method of compression both client and service can only communicate with Zlib-compressed XML .
        /// </remarks>
        public const string Zlib = "zlib";
    }
}
