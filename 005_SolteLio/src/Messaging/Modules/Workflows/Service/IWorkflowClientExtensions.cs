namespace SolteLio.Messaging.Modules.Workflows.Service;

using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Workflows.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

/// <summary>
/// Extensions to the <see cref="IWorkflowClient"/> interface.
/// </summary>
public static class IWorkflowClientExtensions
{
    // Methods ----------------------------------------

    /// <summary>
    /// Get the workflow conditions for a specified trigger type.
    /// </summary>
    /// <param name="client">Client.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="triggerType">Trigger type.</param>
    /// <param name="asyncOptions">Asynchronous options.</param>
    /// <returns>Response.</returns>
    [Trace]
    public static Task<XWorkflowConditions> GetConditionsAsync(
        [NotNull] this IWorkflowClient client,
        [NotNull] XServerId serviceId,
        [NotNull] string triggerType,
        AsyncOptions asyncOptions)
    {
        // Contracts reject a null client, serviceId or triggerType; asyncOptions has no contract
        // and is passed through as given.
        return client.GetConditionsAsync(XFragment<XWorkflowConditions>.Build.Get(serviceId, triggerType), asyncOptions);
    }

    /// <summary>
    /// Delete a workflow.
    /// </summary>
    /// <param name="client">Client.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="id">Identifier.</param>
    /// <param name="asyncOptions">Asynchronous options.</param>
    /// <returns>Response.</returns>
    [Trace]
    public static Task DeleteWorkflowAsync(
        [NotNull] this IWorkflowClient client,
        [NotNull] XServerId serviceId,
        [NotNull] XStringId id,
        AsyncOptions asyncOptions)
    {
        // The returned task carries no result, so completion is the only sign the delete went
        // through.
        return client.DeleteWorkflowAsync(XFragment<XWorkflowDeleteWorkflow>.Build.Delete(serviceId, id), asyncOptions);
    }

    /// <summary>
    /// Get a workflow.
    /// </summary>
    /// <param name="client">Client.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="id">Identifier.</param>
    /// <param name="asyncOptions">Asynchronous options.</param>
    /// <returns>Response.</returns>
    [Trace]
    public static Task<XWorkflow> GetWorkflowAsync(
        [NotNull] this IWorkflowClient client,
        [NotNull] XServerId serviceId,
        [NotNull] XStringId id,
        AsyncOptions asyncOptions)
    {
        // The request names the workflow only by service and id; the full workflow comes back in
        // the response.
        return client.GetWorkflowAsync(XFragment<XWorkflow>.Build.Get(serviceId, id), asyncOptions);
    }

    /// <summary>
    /// This is the default cap on how many pages GetWorkflows may fetch. It limits pages, not
    /// items.
    /// </summary>
    private const int DefaultWorkflowMaxPageCount = 100;

    /// <summary>
    /// Get all workflows.
    /// </summary>
    /// <param name="client">Client.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="maxPageCount">Maximum page count.</param>
    /// <returns>Response.</returns>
    public static IPageable<XWorkflow> GetWorkflows(
        [NotNull] this IWorkflowClient client,
        [NotNull] XServerId serviceId,
        [GreaterThan(0)] int maxPageCount = DefaultWorkflowMaxPageCount)
    {
        // The stanza is built with no paging set, and Limit caps the pageable at maxPageCount
        // pages. GreaterThan(0) rejects zero or a negative value before this line runs. This
        // method has no Trace attribute and takes no async options.
        var workflows = client.GetWorkflows(XFragment<XWorkflows>.Build.Get(serviceId, null)).Limit(maxPageCount);

        // The pageable is returned as built, without being walked here.
        return workflows;
    }

    /// <summary>
    /// Get all workflow triggers.
    /// </summary>
    /// <param name="client">Client.</param>
    /// <param name="serviceId">Service identifier.</param>
    /// <param name="asyncOptions">Asynchronous options.</param>
    /// <returns>Response.</returns>
    [Trace]
    public static Task<XWorkflowTriggers> GetTriggersAsync(
        [NotNull] this IWorkflowClient client,
        [NotNull] XServerId serviceId,
        AsyncOptions asyncOptions)
    {
        // Only the service id is needed; the response lists every trigger the service reports.
        return client.GetTriggersAsync(XFragment<XWorkflowTriggers>.Build.Get(serviceId), asyncOptions);
    }
}
