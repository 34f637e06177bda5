/*
 * Typed SASL "credentials-expired" condition named by XSaslErrorNames.CredentialsExpired; the
 * explicit operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslCredentialsExpired : XSaslErrorCondition<XSaslCredentialsExpired>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.CredentialsExpired;

      #endregion

      #region Public Constructors

      public XSaslCredentialsExpired()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslCredentialsExpired(XElement value)
      {
         return XFragment<XSaslCredentialsExpired>.Cast(value);
      }

      #endregion
   }
}
