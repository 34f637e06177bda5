/*
 * Typed SASL "mechanism-too-weak" condition named by XSaslErrorNames.MechanismTooWeak; the
 * explicit operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslMechanismTooWeak : XSaslErrorCondition<XSaslMechanismTooWeak>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.MechanismTooWeak;

      #endregion

      #region Public Constructors

      public XSaslMechanismTooWeak()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslMechanismTooWeak(XElement value)
      {
         return XFragment<XSaslMechanismTooWeak>.Cast(value);
      }

      #endregion
   }
}
