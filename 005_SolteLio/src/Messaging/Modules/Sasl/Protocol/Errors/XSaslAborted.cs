/*
 * Typed SASL "aborted" condition whose element name comes from XSaslErrorNames.Aborted; the
 * explicit operator turns an XElement into this type through XFragment casting.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslAborted : XSaslErrorCondition<XSaslAborted>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.Aborted;

      #endregion

      #region Public Constructors

      public XSaslAborted()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslAborted(XElement value)
      {
         return XFragment<XSaslAborted>.Cast(value);
      }

      #endregion
   }
}
