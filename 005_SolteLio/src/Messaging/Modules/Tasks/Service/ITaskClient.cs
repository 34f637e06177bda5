using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Messaging.Storage;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Tasks.Service
{
    /// <summary>
    /// Client for interacting with the task security service allowing the management of tasks; schedule long running workflow, report progress and get result when completed.
    /// </summary>
    public interface ITaskClient : IFaultable
    {
        /// <summary>
        /// Gets the observable property from where the channel state can be observed.
        /// </summary>
        XChannelState ChannelState { get; }

        /// <summary>
        /// Completes a request to cancel a running task.
        /// </summary>
        /// <param name="request"><see cref="XTaskCancel"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task CancelAsync([NotNull]XTaskCancel request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get a running task progress.
        /// </summary>
        /// <param name="request"><see cref="XTaskProgress"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XTaskProgress"/> containing the response.</returns>
        Task<XTaskProgress> GetProgressAsync([NotNull]XTaskProgress request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to get running task result.
        /// </summary>
        /// <param name="request"><see cref="XTask"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XTask"/> containing the response.</returns>
        Task<XTask> GetTaskAsync([NotNull]XTask request, AsyncOptions asyncOptions);

        /// <summary>
        /// Completes a request to report task progress.
        /// </summary>
        /// <param name="request"><see cref="XTaskProgress"/> request expected to see in the response to complete.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task ReportProgressAsync([NotNull]XTaskProgress request, AsyncOptions asyncOptions);

        /// <summary>
        /// Subscribes to property changes of the <see cref="ChannelState"/> property.
        /// </summary>
        /// <param name="action">Method to execute when the property is changed.</param>
        IDisposable SubscribeChannelState([NotNull]Action<XChannelState> action);
    }
}
