/*
 * Ready-made SASL failures, one per condition and all without text. Each is made by creating the
 * condition, wrapping it with the parameterless ToError and passing the result through AsSealed.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   public static class XSaslErrors
   {
      #region Public Fields

      /// <summary>
      /// Every caller of a field gets the same static instance. A failure that needs text should be
      /// built from a new condition with ToError(text) rather than from these fields.
      /// </summary>
      public static readonly XSaslFailure Aborted = new XSaslAborted().ToError().AsSealed();
      public static readonly XSaslFailure AccountDisabled = new XSaslAccountDisabled().ToError().AsSealed();
      public static readonly XSaslFailure CredentialsExpired = new XSaslCredentialsExpired().ToError().AsSealed();
      public static readonly XSaslFailure EncryptionRequired = new XSaslEncryptionRequired().ToError().AsSealed();
      public static readonly XSaslFailure IncorrectEncoding = new XSaslIncorrectEncoding().ToError().AsSealed();
      public static readonly XSaslFailure InvalidAuthorizationId = new XSaslInvalidAuthorizationId().ToError().AsSealed();
      public static readonly XSaslFailure InvalidMechanism = new XSaslInvalidMechanism().ToError().AsSealed();
      public static readonly XSaslFailure MalformedRequest = new XSaslMalformedRequest().ToError().AsSealed();
      public static readonly XSaslFailure MechanismTooWeak = new XSaslMechanismTooWeak().ToError().AsSealed();
      public static readonly XSaslFailure NotAuthorized = new XSaslNotAuthorized().ToError().AsSealed();
      /// <summary>
      /// This is the only field named differently from XSaslErrorNames, where the same condition is
      /// TemporaryAuthFailure.
      /// </summary>
      public static readonly XSaslFailure TemporaryAuthenticationFailure = new XSaslTemporaryAuthenticationFailure().ToError().AsSealed();

      #endregion
   }
}
