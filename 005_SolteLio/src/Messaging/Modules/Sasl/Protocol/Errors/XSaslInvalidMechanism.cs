/*
 * Typed SASL "invalid-mechanism" condition named by XSaslErrorNames.InvalidMechanism; the explicit
 * operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslInvalidMechanism : XSaslErrorCondition<XSaslInvalidMechanism>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.InvalidMechanism;

      #endregion

      #region Public Constructors

      public XSaslInvalidMechanism()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslInvalidMechanism(XElement value)
      {
         return XFragment<XSaslInvalidMechanism>.Cast(value);
      }

      #endregion
   }
}
