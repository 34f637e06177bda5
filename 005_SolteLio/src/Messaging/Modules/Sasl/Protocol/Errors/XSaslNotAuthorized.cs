/*
 * Typed SASL "not-authorized" condition named by XSaslErrorNames.NotAuthorized; the explicit
 * operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslNotAuthorized : XSaslErrorCondition<XSaslNotAuthorized>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.NotAuthorized;

      #endregion

      #region Public Constructors

      public XSaslNotAuthorized()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslNotAuthorized(XElement value)
      {
         return XFragment<XSaslNotAuthorized>.Cast(value);
      }

      #endregion
   }
}
