/*
 * Typed SASL "invalid-authzid" condition named by XSaslErrorNames.InvalidAuthorizationId; the
 * explicit operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslInvalidAuthorizationId : XSaslErrorCondition<XSaslInvalidAuthorizationId>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.InvalidAuthorizationId;

      #endregion

      #region Public Constructors

      public XSaslInvalidAuthorizationId()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslInvalidAuthorizationId(XElement value)
      {
         return XFragment<XSaslInvalidAuthorizationId>.Cast(value);
      }

      #endregion
   }
}
