/*
 * Typed SASL "temporary-auth-failure" condition, whose name comes from
 * XSaslErrorNames.TemporaryAuthFailure; the explicit operator converts an XElement into this type
 * through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslTemporaryAuthenticationFailure : XSaslErrorCondition<XSaslTemporaryAuthenticationFailure>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.TemporaryAuthFailure;

      #endregion

      #region Public Constructors

      public XSaslTemporaryAuthenticationFailure()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslTemporaryAuthenticationFailure(XElement value)
      {
         return XFragment<XSaslTemporaryAuthenticationFailure>.Cast(value);
      }

      #endregion
   }
}
