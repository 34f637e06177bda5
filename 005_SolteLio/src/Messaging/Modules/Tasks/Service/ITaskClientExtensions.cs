/*
 * Adds overloads on ITaskClient that take just a task id. Each one checks client, id and options
 * for null, builds the matching fragment through the XBuilderExtensions helpers, and forwards it
 * with the same AsyncOptions to the client's fragment-taking method.
 */
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Threading.Tasks;
using static Validate;

namespace SolteLio.Messaging.Modules.Tasks.Service
{
    public static class ITaskClientExtensions
    {
        public static Task CancelAsync([NotNull] this ITaskClient client, [NotNull] XStringId id, AsyncOptions asyncOptions)
        {
            Argument.IsNotNull(nameof(client), client);
            Argument.IsNotNull(nameof(id), id);
            Argument.IsNotNull(nameof(asyncOptions), asyncOptions);

            // The helper is called statically with XFragment<XTaskCancel>.Build, and that builder
            // is only null-checked there. The fragment sent carries nothing but the id.
            return client.CancelAsync(XBuilderExtensions.Cancel(XFragment<XTaskCancel>.Build, id), asyncOptions);
        }

        public static Task GetProgressAsync([NotNull] this ITaskClient client, [NotNull] XStringId id, AsyncOptions asyncOptions)
        {
            Argument.IsNotNull(nameof(client), client);
            Argument.IsNotNull(nameof(id), id);
            Argument.IsNotNull(nameof(asyncOptions), asyncOptions);

            return client.GetProgressAsync(XBuilderExtensions.GetProgress(XFragment<XTaskProgress>.Build, id), asyncOptions);
        }

        public static Task ReportProgressAsync([NotNull] this ITaskClient client, [NotNull] XStringId id, AsyncOptions asyncOptions)
        {
            Argument.IsNotNull(nameof(client), client);
            Argument.IsNotNull(nameof(id), id);
            Argument.IsNotNull(nameof(asyncOptions), asyncOptions);

            // ReportProgress gives a fragment with only the id set, just as GetProgress does. What
            // differs between the two calls is which client method receives it.
            return client.ReportProgressAsync(XBuilderExtensions.ReportProgress(XFragment<XTaskProgress>.Build, id), asyncOptions);
        }
        
        public static Task GetTaskAsync([NotNull] this ITaskClient client, [NotNull] XStringId id, AsyncOptions asyncOptions)
        {
            Argument.IsNotNull(nameof(client), client);
            Argument.IsNotNull(nameof(id), id);
            Argument.IsNotNull(nameof(asyncOptions), asyncOptions);

            // Get returns an XTask with only Id set, so the request names the task and sends no
            // owner, status or payload.
            return client.GetTaskAsync(XBuilderExtensions.Get(XFragment<XTask>.Build, id), asyncOptions);
        }
    }
}
