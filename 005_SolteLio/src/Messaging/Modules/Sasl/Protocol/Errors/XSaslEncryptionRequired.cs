/*
 * Typed SASL "encryption-required" condition named by XSaslErrorNames.EncryptionRequired; the
 * explicit operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslEncryptionRequired : XSaslErrorCondition<XSaslEncryptionRequired>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.EncryptionRequired;

      #endregion

      #region Public Constructors

      public XSaslEncryptionRequired()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslEncryptionRequired(XElement value)
      {
         return XFragment<XSaslEncryptionRequired>.Cast(value);
      }

      #endregion
   }
}
