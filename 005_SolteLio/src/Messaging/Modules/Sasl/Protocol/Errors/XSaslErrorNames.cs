/*
 * Holds the XML names of the SASL failure conditions, all in the XSaslNames.Namespace namespace,
 * and lists them together. Each typed condition class takes its XName from one of these fields, so
 * the local names here decide which element a failure carries. Changing a local name changes what
 * is written and what each cast expects.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Collections.Generic;
   using System.Xml.Linq;

   public static class XSaslErrorNames
   {
      #region Public Fields

      public static readonly XName Aborted = XSaslNames.Namespace.GetName("aborted");
      public static readonly XName AccountDisabled = XSaslNames.Namespace.GetName("account-disabled");
      public static readonly XName CredentialsExpired = XSaslNames.Namespace.GetName("credentials-expired");
      public static readonly XName EncryptionRequired = XSaslNames.Namespace.GetName("encryption-required");
      public static readonly XName IncorrectEncoding = XSaslNames.Namespace.GetName("incorrect-encoding");
      /// <summary>
      /// The local name uses the short form "invalid-authzid", while the field name spells it out.
      /// </summary>
      public static readonly XName InvalidAuthorizationId = XSaslNames.Namespace.GetName("invalid-authzid");
      public static readonly XName InvalidMechanism = XSaslNames.Namespace.GetName("invalid-mechanism");
      public static readonly XName MalformedRequest = XSaslNames.Namespace.GetName("malformed-request");
      public static readonly XName MechanismTooWeak = XSaslNames.Namespace.GetName("mechanism-too-weak");
      public static readonly XName NotAuthorized = XSaslNames.Namespace.GetName("not-authorized");
      /// <summary>
      /// The matching condition class is XSaslTemporaryAuthenticationFailure, and the XSaslErrors
      /// field is TemporaryAuthenticationFailure. The name here is shorter and matches the local
      /// name "temporary-auth-failure".
      /// </summary>
      public static readonly XName TemporaryAuthFailure = XSaslNames.Namespace.GetName("temporary-auth-failure");

      #endregion

      #region Public Properties

      public static IEnumerable<XName> All
      {
         get
         {
            // A new array of the eleven names, in declaration order, is built on every read. A
            // name added above appears in All only if it is added here too.
            return new []
            {
               XSaslErrorNames.Aborted, 
               XSaslErrorNames.AccountDisabled, 
               XSaslErrorNames.CredentialsExpired, 
               XSaslErrorNames.EncryptionRequired, 
               XSaslErrorNames.IncorrectEncoding, 
               XSaslErrorNames.InvalidAuthorizationId, 
               XSaslErrorNames.InvalidMechanism, 
               XSaslErrorNames.MalformedRequest, 
               XSaslErrorNames.MechanismTooWeak, 
               XSaslErrorNames.NotAuthorized, 
               XSaslErrorNames.TemporaryAuthFailure
            };
         }
      }

      #endregion
   }
}
