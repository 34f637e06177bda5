/*
 * Typed SASL "malformed-request" condition named by XSaslErrorNames.MalformedRequest; the explicit
 * operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslMalformedRequest : XSaslErrorCondition<XSaslMalformedRequest>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.MalformedRequest;

      #endregion

      #region Public Constructors

      public XSaslMalformedRequest()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslMalformedRequest(XElement value)
      {
         return XFragment<XSaslMalformedRequest>.Cast(value);
      }

      #endregion
   }
}
