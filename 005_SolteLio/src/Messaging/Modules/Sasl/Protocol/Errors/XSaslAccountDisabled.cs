/*
 * Typed SASL "account-disabled" condition named by XSaslErrorNames.AccountDisabled; the explicit
 * operator converts an XElement into this type through the shared XFragment cast.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   using System.Xml.Linq;

   public class XSaslAccountDisabled : XSaslErrorCondition<XSaslAccountDisabled>
   {
      #region Public Fields

      public static readonly XName XName = XSaslErrorNames.AccountDisabled;

      #endregion

      #region Public Constructors

      public XSaslAccountDisabled()
      {
      }

      #endregion

      #region Public Operators

      public static explicit operator XSaslAccountDisabled(XElement value)
      {
         return XFragment<XSaslAccountDisabled>.Cast(value);
      }

      #endregion
   }
}
