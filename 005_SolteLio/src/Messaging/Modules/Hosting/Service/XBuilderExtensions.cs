/*
 * Builds the host-protocol payloads used above: connect requests, host lookups, domain queries and
 * redirect lookups. It also wraps each payload in an XQuery get or set request, with optional to
 * and from addresses. Each plain constructor sets just one property on a new object. Each request
 * variant passes that object to the XQuery builder's GetRequest or SetRequest. The builder
 * argument is never read; its type parameter only selects which overload applies.
 */
using SolteLio.Messaging.Stanzas;
using SolteLio.Net;
using PostSharp.Patterns.Contracts;
using System.Linq;

namespace SolteLio.Messaging.Modules.Hosting.Service
{
   using Protocol;

   public static class XBuilderExtensions
   {
      public static XHostConnect Connect(this XBuilder<XHostConnect> builder, XServerId hostId)
      {
         return new XHostConnect { HostId = hostId };
      }

      /// <summary>
      /// Connecting goes out as a set request, while host and redirect lookups go out as get
      /// requests.
      /// </summary>
      public static XQuery ConnectRequest(this XBuilder<XHostConnect> builder, XServerId hostId, XId to = null, XId from = null)
      {
         return XFragment<XQuery>.Build.SetRequest(XFragment<XHostConnect>.Build.Connect(hostId), to, from);
      }

      /// <summary>
      /// The caller supplies the XHostDomain already filled in, and it is passed through unchanged.
      /// GetDomain and SetDomain differ only in the query type.
      /// </summary>
      public static XQuery GetDomain(this XBuilder<XHostDomain> builder, XHostDomain hostDomain, XId to = null, XId from = null)
      {
         return XFragment<XQuery>.Build.GetRequest(hostDomain, to, from);
      }

      public static XQuery SetDomain(this XBuilder<XHostDomain> builder, XHostDomain hostDomain, XId to = null, XId from = null)
      {
         return XFragment<XQuery>.Build.SetRequest(hostDomain, to, from);
      }

      public static XHost Get(this XBuilder<XHost> builder, XServerId id)
      {
         return new XHost { Id = id };
      }

      public static XQuery GetRequest(this XBuilder<XHost> builder, XServerId id, XId to = null, XId from = null)
      {
         return XFragment<XQuery>.Build.GetRequest(XFragment<XHost>.Build.Get(id), to, from);
      }

      /// <summary>
      /// Each redirect payload carries exactly one lookup key: a user id, an alias or an email
      /// address. The other keys stay at their defaults.
      /// </summary>
      public static XHostRedirect Get(this XBuilder<XHostRedirect> builder, XAccountId userId)
      {
         return new XHostRedirect { UserId = userId };
      }

      public static XHostRedirect Get(this XBuilder<XHostRedirect> builder, string alias)
      {
         return new XHostRedirect { Alias = alias };
      }

      /// <summary>
      /// Only the email overload carries a NotNull contract; the alias and user-id constructors
      /// accept null as given.
      /// </summary>
      public static XHostRedirect Get(this XBuilder<XHostRedirect> builder, [NotNull] EmailAddress emailAddress)
      {
         return new XHostRedirect { EmailAddress = emailAddress };
      }

      /// <summary>
      /// Each GetRedirect overload reuses the matching Get constructor and wraps its result in a
      /// get query, so the payload matches what IHostClientExtensions sends.
      /// </summary>
      public static XQuery GetRedirect(this XBuilder<XHostRedirect> builder, EmailAddress emailAddress, XId to = null, XId from = null)
      {
         return XFragment<XQuery>.Build.GetRequest(XFragment<XHostRedirect>.Build.Get(emailAddress), to, from);
      }

      public static XQuery GetRedirect(this XBuilder<XHostRedirect> builder, string alias, XId to = null, XId from = null)
      {
         return XFragment<XQuery>.Build.GetRequest(XFragment<XHostRedirect>.Build.Get(alias), to, from);
      }

      public static XQuery GetRedirect(this XBuilder<XHostRedirect> builder, XAccountId userId, XId to = null, XId from = null)
      {
         return XFragment<XQuery>.Build.GetRequest(XFragment<XHostRedirect>.Build.Get(userId), to, from);
      }
   }
}
