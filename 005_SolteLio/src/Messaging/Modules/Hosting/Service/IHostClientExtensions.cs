/*
 * Lets callers ask an IHostClient for host operations by plain ids instead of protocol objects:
 * each method builds the matching payload through XFragment<T>.Build and hands it to the client
 * overload that takes that payload. The redirect lookups accept an email address, an alias or an
 * account id, and they all reduce the returned XHostRedirect to its HostId. No state is kept here,
 * and the calls can be made in any order.
 */
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.Hosting.Protocol;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System.Reactive.Linq;
using System.Threading.Tasks;
using PostSharp.Extensibility;
using PostSharp.Patterns.Diagnostics;

namespace SolteLio.Messaging.Modules.Hosting.Service
{
   public static class IHostClientExtensions
   {
      /// <summary>
      /// The PostSharp Log aspect is switched off for these wrappers, which carry TraceAsync
      /// instead; the NotNull and NotEmpty contracts reject a missing client or key before the body
      /// runs.
      /// </summary>
      [Log(AttributeExclude = true)]
      [TraceAsync(Category = Constants.Tracing)]
      public static Task ConnectAsync([NotNull] this IHostClient client, [NotNull] XServerId hostId, AsyncOptions asyncOptions)
      {
         return client.ConnectAsync(XFragment<XHostConnect>.Build.Connect(hostId), asyncOptions);
      }

      [Log(AttributeExclude = true)]
      [TraceAsync(Category = Constants.Tracing)]
      public static Task<XHost> GetCurrentHostAsync([NotNull] this IHostClient client, AsyncOptions asyncOptions)
      {
         // Unlike GetHostAsync, this builds an XHost whose Id is null; the cast only gives the
         // null literal the XServerId type that Get takes.
         return client.GetHostAsync(XFragment<XHost>.Build.Get((XServerId)null), asyncOptions);
      }

      [Log(AttributeExclude = true)]
      [TraceAsync(Category = Constants.Tracing)]
      public static Task<XHost> GetHostAsync([NotNull] this IHostClient client, [NotNull] XServerId id, AsyncOptions asyncOptions)
      {
         return client.GetHostAsync(XFragment<XHost>.Build.Get(id), asyncOptions);
      }

      [Log(AttributeExclude = true)]
      [TraceAsync(Category = Constants.Tracing)]
      public static Task<XServerId> GetRedirectAsync([NotNull] this IHostClient client, [NotNull] EmailAddress emailAddress, AsyncOptions asyncOptions)
      {
         // ToResult projects the answered XHostRedirect onto its HostId, so callers receive only
         // the server id.
         return client.GetRedirectAsync(XFragment<XHostRedirect>.Build.Get(emailAddress), asyncOptions).ToResult(x => x.HostId);
      }

      [Log(AttributeExclude = true)]
      [TraceAsync(Category = Constants.Tracing)]
      public static Task<XServerId> GetRedirectAsync([NotNull] this IHostClient client, [NotEmpty] string alias, AsyncOptions asyncOptions)
      {
         // The string alias is checked as NotEmpty here, so a null or empty alias is rejected
         // before any payload is built.
         return client.GetRedirectAsync(XFragment<XHostRedirect>.Build.Get(alias), asyncOptions).ToResult(x => x.HostId);
      }

      [Log(AttributeExclude = true)]
      [TraceAsync(Category = Constants.Tracing)]
      public static Task<XServerId> GetRedirectAsync([NotNull] this IHostClient client, [NotNull] XAccountId userId, AsyncOptions asyncOptions)
      {
         return client.GetRedirectAsync(XFragment<XHostRedirect>.Build.Get(userId), asyncOptions).ToResult(x => x.HostId);
      }
   }
}
