/*
 * Base for the typed SASL conditions. Both ToError overloads put the condition's own Element into
 * a new XSaslFailure, and the second also attaches the given text.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Errors
{
   public abstract class XSaslErrorCondition<T> : XFragment<T> where T : XSaslErrorCondition<T>, new()
   {
      #region Public Methods

      public XSaslFailure ToError()
      {
         return new XSaslFailure
         {
            Condition = Element
         };
      }

      public XSaslFailure ToError([NotNull] XSaslFailureText text)
      {
         return new XSaslFailure
         {
            Condition = Element,
            Text = text
         };
      }

      #endregion
   }
}
