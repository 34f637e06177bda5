namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    /// <summary>
    /// Contains fields that represent the keys of an SCRAM authentication attribute for authentication.
    /// </summary>
    public static class ScramAttributeKeys
    {
        /// <summary>
        /// The registered qualified name of the <i>authentication-identity</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        public const char AuthenticationIdentity = 'n';

        /// <summary>
        /// The registered qualified name of the <i>authorization-identity</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        public const char AuthorizationIdentity = 'a';

        /// <summary>
        /// The registered qualified name of the <i>client-proof</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        /// <remarks>
        /// This value is and XOR of the client key and hash of the client signature.
        /// </remarks>
        public const char ClientProof = 'p';

        /// <summary>
        /// The registered qualified name of the <i>error</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        public const char Error = 'e';

        /// <summary>
        /// The registered qualified name of the <i>gs2-header</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        public const char Gs2Header = 'c';

        /// <summary>
        /// The registered qualified name of the <i>iteration-count</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        /// <remarks>
        /// This value is a number that denotes the amount of iterations an algorithm may repeat.
        /// </remarks>
        public const char IterationCount = 'i';

        /// <summary>
        /// The registered qualified name of the <i>nonce</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        public const char Nonce = 'r';

        /// <summary>
        /// The registered qualified name of the <i>salt</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        /// <remarks>
        /// This value is a base64 encoded random data that is concatenated with a value between 4096 and 65536 to form the key.
        /// </remarks>
        public const char Salt = 's';

        /// <summary>
        /// The registered qualified name of the <i>server-signature</i> key within the <a href="https://tools.ietf.org/html/rfc5802">SCRAM-SHA-1</a> authentication.
        /// </summary>
        /// <remarks>
        /// This value is calculated using a HMAC key and the client final message.
        /// </remarks>
        public const char ServerSignature = 'v';
    }
}
