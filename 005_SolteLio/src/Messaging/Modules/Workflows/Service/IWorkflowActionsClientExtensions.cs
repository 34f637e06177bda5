namespace SolteLio.Messaging.Modules.Workflows.Service;

using System.Threading.Tasks;

using PostSharp.Patterns.Contracts;

using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.Workflows.Protocol;
using SolteLio.Threading.Tasks;

/// <summary>
/// Workflow action extensions to the <see cref="IWorkflowClient"/> interface.
/// </summary>
public static class IWorkflowActionsClientExtensions
{
    // Methods ----------------------------------------

    /// <summary>
    /// Get the workflow actions for a specified trigger type.
    /// </summary>
    /// <param name="client">Client.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="triggerType">Trigger type.</param>
    /// <param name="asyncOptions">Asynchronous options.</param>
    /// <returns>Response.</returns>
    [Trace]
    public static Task<XWorkflowActions> GetActionsAsync(
        [NotNull] this IWorkflowClient client,
        [NotNull] XServerId serviceId,
        [NotNull] string triggerType,
        AsyncOptions asyncOptions)
    {
        // The NotNull contracts reject null arguments before this line runs, so the stanza is
        // always built with a service id and a trigger type. The client overload taking a stanza
        // does the actual send.
        return client.GetActionsAsync(XFragment<XWorkflowActions>.Build.Get(serviceId, triggerType), asyncOptions);
    }
}
