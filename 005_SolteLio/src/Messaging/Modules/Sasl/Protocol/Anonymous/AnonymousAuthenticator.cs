/*
 * Offers one SASL mechanism, "ANONYMOUS", and hands out a challenger for it that is bound to the
 * anonymous account of the server id given at construction. CreateChallenger checks the mechanism
 * name and ignores the requested destination. The challenger answers the first auth element
 * straight away with a success element and does nothing on an abort. It throws on any later
 * response. The server id is the only state held, and it is shared by every challenger this
 * authenticator creates.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Anonymous
{
   using SolteLio.Diagnostics;
   using SolteLio.Threading.Tasks;
   using System;
   using System.Threading.Tasks;
   using System.Xml.Linq;

   public class AnonymousAuthenticator : ISaslAuthenticator
   {
      #region Private Fields

      /// <summary>
      /// Source of each challenger's To; it is checked for null once, in the constructor.
      /// </summary>
      private readonly XServerId _domainId;

      #endregion

      #region Public Constructors

      public AnonymousAuthenticator([NotNull] XServerId domainId)
      {
         Validate.Argument.IsNotNull("domainId", domainId);
         this._domainId = domainId;
      }

      #endregion

      #region Public Properties

      public virtual XSaslMechanisms Mechanisms
      {
         get
         {
            // A new object is built on every read, so a caller that changes the result does not
            // affect later reads.
            return new XSaslMechanisms
            {
               Mechanisms = new [] { "ANONYMOUS" }
            };
         }
      }

      #endregion

      #region Public Methods

      public virtual ISaslChallenger CreateChallenger(XId to, string mechanism)
      {
         // The destination is deliberately unused, because the account comes from the stored
         // server id instead.
         Validate.Argument.Ignore(new object []
         {
            to
         });
         Validate.Argument.IsEqualTo("mechanism", mechanism, "ANONYMOUS");
         // The challenger's To is derived from the constructor's server id, whatever the to
         // argument held.
         return new Challenger(this._domainId.ToAccountAnonymous());
      }

      #endregion

      #region Private Classes

      /// <summary>
      /// Has fixed answers: no application id, device id or expiry, and TLS is not required. Only
      /// To varies between instances.
      /// </summary>
      private class Challenger : ISaslChallenger
      {
         #region Public Constructors

         public Challenger(XId to)
         {
            this.To = to;
         }

         #endregion

         #region Public Properties

         public XServerId ApplicationId
         {
            get
            {
               return null;
            }
         }

         public string DeviceId
         {
            get
            {
               return null;
            }
         }

         public DateTimeOffset? Expiry
         {
            get
            {
               return null;
            }
         }

         public bool IsTlsRequired
         {
            get
            {
               return false;
            }
         }

         public string Mechanism
         {
            get
            {
               return "ANONYMOUS";
            }
         }

         public XId To
         {
            get;
         }

         #endregion

         #region Public Methods

         [TraceAsync]
         public Task ProcessAbortAsync(XSaslAbort abort, AsyncOptions asyncOptions)
         {
            Validate.Argument.IsNotNull("asyncOptions", asyncOptions);
            return Task.CompletedTask;
         }

         [TraceAsync]
         public Task<XElement> ProcessAuthAsync(XSaslAuth auth, AsyncOptions asyncOptions)
         {
            Validate.Argument.IsNotNull("asyncOptions", asyncOptions);
            // The auth content is never examined, so any auth element gets success. The double
            // cast turns the success fragment into its XElement form.
            return Task.FromResult<XElement>((XElement) (XFragment) new XSaslSuccess());
         }

         [TraceAsync]
         public Task<XElement> ProcessResponseAsync(XSaslResponse response, AsyncOptions asyncOptions)
         {
            Validate.Argument.IsNotNull("asyncOptions", asyncOptions);
            // Success is already sent at the auth step, so a response has no place in this
            // exchange. It throws after the argument check.
            throw new NotSupportedException();
         }

         #endregion
      }

      #endregion
   }
}
