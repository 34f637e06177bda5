/*
 * Typed SASL "incorrect-encoding" condition named by XSaslErrorNames.IncorrectEncoding; the
 * explicit operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslIncorrectEncoding : XSaslErrorCondition<XSaslIncorrectEncoding>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.IncorrectEncoding;

      #endregion

      #region Public Constructors

      public XSaslIncorrectEncoding()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslIncorrectEncoding(XElement value)
      {
         return XFragment<XSaslIncorrectEncoding>.Cast(value);
      }

      #endregion
   }
}
