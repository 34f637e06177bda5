namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// Contains identifiers for objects with a name value of type <see cref="string"/> that represent mechanisms for authentication.
    /// </summary>
    public static class XSaslMechanismNames
    {
        /// <summary>
        /// The name of a mechanism that represents authentication using an application programming interface token.
        /// </summary>
        public const string ApiToken = "API-TOKEN";

        /// <summary>
        /// The name of the object that represents the anonymous mechanism for authentication.
        /// </summary>
        public const string Anonymous = "ANONYMOUS";

        /// <summary>
        /// The name of the object that represents the Challenge-Response Authentication Mechanism (CRAM) using MD5 for mechanism for authentication.
        /// </summary>
        public const string CramMd5 = "CRAM-MD5";

        /// <summary>
        /// The name of the object that represents the "DIGEST-MD5" mechanism for authentication.
        /// </summary>
        public const string DigestMd5 = "DIGEST-MD5";

        /// <summary>
        /// The name of the object that represents the "EXTERNAL" mechanism for authentication; the credentials are external to the application.
        /// </summary>
        public const string External = "EXTERNAL";

        /// <summary>
        /// The name of a mechanism that represents authentication using form fields.
        /// </summary>
        public const string Forms = "FORMS";

        /// <summary>
        /// The name of the object that represents the "GSSAPI" mechanism for authentication.
        /// </summary>
        public const string GssApi = "GSSAPI";

        /// <summary>
        /// The name of the object that represents the "GSS-SPNEGO" mechanism for authentication.
        /// </summary>
        public const string GssSpnego = "GSS-SPNEGO";

        /// <summary>
        /// The name of the object that represents the "9798-M-DSA-SHA1" mechanism for authentication; the (M) identifies claimant to verifier authentication and the subsequent protected message exchange from claimant to verifier; the credentials are existent within the application.
        /// </summary>
        public const string Iso9798MDsaSha1 = "9798-M-DSA-SHA1";

        /// <summary>
        /// The name of the object that represents the "9798-M-ECDSA-SHA1" mechanism for authentication; the (M) identifies claimant to verifier authentication and the subsequent protected message exchange from claimant to verifier; the credentials are existent within the application.
        /// </summary>
        public const string Iso9798MEcdsaSha1 = "9798-M-ECDSA-SHA1";

        /// <summary>
        /// The name of the object that represents the "9798-M-RSA-SHA1-ENC" mechanism for authentication; the (M) identifies claimant to verifier authentication and the subsequent protected message exchange from claimant to verifier; the credentials are existent within the application.
        /// </summary>
        public const string Iso9798MRsaSha1Enc = "9798-M-RSA-SHA1-ENC";

        /// <summary>
        /// The name of the object that represents the "9798-U-DSA-SHA1" mechanism for authentication; the (U) identifies an identification protocol, the subsequent protected message exchange from verifier to claimant; the credentials are existent within the application.
        /// </summary>
        public const string Iso9798UDsaSha1 = "9798-U-DSA-SHA1";

        /// <summary>
        /// The name of the object that represents the "9798-U-ECDSA-SHA1" mechanism for authentication; the (U) identifies an identification protocol, the subsequent protected message exchange from verifier to claimant; the credentials are existent within the application.
        /// </summary>
        public const string Iso9798UEcdsaSha1 = "9798-U-ECDSA-SHA1";

        /// <summary>
        /// The name of the object that represents the "9798-U-RSA-SHA1-ENC" mechanism for authentication; the (U) identifies an identification protocol, the subsequent protected message exchange from verifier to claimant; the credentials are existent within the application.
        /// </summary>
        public const string Iso9798URsaSha1Enc = "9798-U-RSA-SHA1-ENC";

        /// <summary>
        /// The name of a mechanism that represents authentication using javascript object notation web tokens.
        /// </summary>
        public const string JsonWebToken = "JWT";

        /// <summary>
        /// The name of the object that represents the "KERBEROS_V4" mechanism for authentication.
        /// </summary>
        public const string Kerberos4 = "KERBEROS_V4";

        /// <summary>
        /// The name of the object that represents the "KERBEROS_V5" mechanism for authentication.
        /// </summary>
        public const string Kerberos5 = "KERBEROS_V5";

        /// <summary>
        /// The name of the object that represents the "NMAS_AUTHEN" mechanism for authentication.
        /// </summary>
        public const string NmasAuth = "NMAS_AUTHEN";

        /// <summary>
        /// The name of the object that represents the "NMAS_LOGIN" mechanism for authentication.
        /// </summary>
        public const string NmasLogin = "NMAS_LOGIN";

        /// <summary>
        /// The name of the object that represents the "NMAS-SAMBA-AUTH" mechanism for authentication.
        /// </summary>
        public const string NmasSambaAuth = "NMAS-SAMBA-AUTH";

        /// <summary>
        /// The name of the object that represents the "NTLM" mechanism for authentication; New Technology LAN Manager challenge response.
        /// </summary>
        public const string Ntlm = "NTLM";

        /// <summary>
        /// The name of the object that represents the "OTP" mechanism for authentication.
        /// </summary>
        public const string OneTimePassword = "OTP";

        /// <summary>
        /// The name of the object that represents the "PLAIN" mechanism for authentication.
        /// </summary>
        public const string Plain = "PLAIN";

        /// <summary>
        /// The name of the object that represents the "SAML20" mechanism for authentication.
        /// </summary>
        public const string Saml20 = "SAML20";

        /// <summary>
        /// The name of the object that represents the "SCRAM-SHA-1" mechanism for authentication.
        /// </summary>
        public const string ScramSha1 = "SCRAM-SHA-1";

        /// <summary>
        /// The name of the object that represents the "SECURID" mechanism for authentication.
        /// </summary>
        public const string SecureId = "SECURID";

        /// <summary>
        /// The name of the object that represents the "SKEY" mechanism for authentication.
        /// </summary>
        public const string SKey = "SKEY";

        /// <summary>
        /// The name of a mechanism that represents authentication using google token.
        /// </summary>
        public const string XGoogleToken = "X-GOOGLE-TOKEN";
    }
}
