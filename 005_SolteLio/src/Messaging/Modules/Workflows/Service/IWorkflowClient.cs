using System.Reactive.Disposables;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Workflows.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Service
{
    /// <summary>
    /// Client for interacting with a workflow service.
    /// </summary>
    public interface IWorkflowClient : IFaultable
    {
        /// <summary>
        /// Gets the observable property from where the channel state can be observed.
        /// </summary>
        XChannelState ChannelState { get; }

        /// <summary>
        /// Completes a request to get workflow triggers.
        /// </summary>
        /// <param name="request"><see cref="XWorkflowTriggers"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XWorkflowTriggers"/> containing the response.</returns>
        Task<XWorkflowTriggers> GetTriggersAsync([NotNull]XWorkflowTriggers request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get workflow conditions.
        /// </summary>
        /// <param name="request"><see cref="XWorkflowConditions"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XWorkflowConditions"/> containing the response.</returns>
        Task<XWorkflowConditions> GetConditionsAsync([NotNull]XWorkflowConditions request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get workflow actions.
        /// </summary>
        /// <param name="request"><see cref="XWorkflowActions"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XWorkflowActions"/> containing the response.</returns>
        Task<XWorkflowActions> GetActionsAsync([NotNull]XWorkflowActions request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get workflows handled by service.
        /// </summary>
        /// <param name="request"><see cref="XWorkflows"/> request expected to see in the response to complete.</param>
        /// <returns>A pageable sequence of <see cref="XWorkflow"/> items containing the response.</returns>
        IPageable<XWorkflow> GetWorkflows([NotNull]XWorkflows request);

        /// <summary>
        /// Completes a request to set workflow.
        /// </summary>
        /// <param name="request"><see cref="XWorkflow"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task SetWorkflowAsync([NotNull]XWorkflow request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get workflow.
        /// </summary>
        /// <param name="request"><see cref="XWorkflow"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XWorkflow"/> containing the response.</returns>
        Task<XWorkflow> GetWorkflowAsync([NotNull]XWorkflow request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to delete workflow.
        /// </summary>
        /// <param name="request"><see cref="XWorkflowDeleteWorkflow"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task DeleteWorkflowAsync([NotNull]XWorkflowDeleteWorkflow request, AsyncOptions asyncOptions);
    }
}
