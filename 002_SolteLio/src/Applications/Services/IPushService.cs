/*
 * Handles push registration and wake scheduling. It holds a settable token with registering and
 * registered flags, a Register call, delivery receipts and a test call. It also offers a Wake
 * stream of ids beside OnWake, and async calls to schedule and cancel wakes.
 */
using System;
using System.Threading.Tasks;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Model.Advices;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IPushService : IService, IObservablePropertyChanged {

        string Token { get; set; }

        bool IsRegistering { get; }

        bool IsRegistered { get; }

        void Register();

        [Inherited]
        void SendDeliveryReceipt([NotNull] XServerId serviceId, [NotNull] XStringId pushId);

        /// <summary>
        /// Matches the CancelAsync pattern: the name ends in Async and the parameter is named
        /// asyncOptions. The default null lets callers omit options.
        /// </summary>
        [Inherited]
        Task TestAsync([CancelAsync] AsyncOptions asyncOptions = null);

        bool IsWakeSupported { get; }

        IObservable<XStringId> Wake { get; }

        [Inherited]
        void OnWake([NotNull] XStringId id);

        /// <summary>
        /// wakeId must be non-null, but scheduleId has no contract here. The schedule is returned
        /// as a string.
        /// </summary>
        [Inherited]
        Task<String> ScheduleWakeAsync([NotNull] XStringId wakeId, String scheduleId, DateTimeOffset wakeTime, [CancelAsync] AsyncOptions asyncOptions = null);

        /// <summary>
        /// scheduleId is marked NotEmpty rather than NotNull, so an empty string is ruled out as
        /// well.
        /// </summary>
        [Inherited]
        Task CancelWakeAsync([NotEmpty] String scheduleId, [CancelAsync] AsyncOptions asyncOptions = null);
    }
}
