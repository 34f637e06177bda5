using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Provides the base implementation of an operating system specific background service.
    /// </summary>
    public abstract class BackgroundService : Service, IBackgroundService
    {
        /// <summary>
        /// Upper bound on each push-service call to schedule or cancel a wake. It is linked with
        /// the caller's token, so whichever fires first cancels the call.
        /// </summary>
        private static readonly TimeSpan RemoteScheduleTimeout = TimeSpan.FromSeconds(10);

        private readonly BackgroundServiceSettings _settings;

        /// <summary>
        /// Initialises a new instance of the <see cref="BackgroundService"/> class.
        /// </summary>
        /// <param name="settings">The background service settings.</param>
        protected BackgroundService([NotNull] BackgroundServiceSettings settings)
        {
            _settings = settings.AsSealed();
        }

        private IDisposable _batteryContextSubscription;
        private int _enableBackgroundExecutionCount;
        protected abstract void OnDisableBackgroundExecution();
        protected abstract void OnEnableBackgroundExecution();

        private void DisableBackgroundExecution()
        {
            Dispatcher.Invoke(() =>
            {
                // The counter only changes on the dispatcher, so nested enables from any thread
                // stay ordered. Only the release that brings it back to zero disposes the battery
                // context and calls OnDisableBackgroundExecution. Every enable must be released
                // exactly once, or the count never returns to zero.
                if (--_enableBackgroundExecutionCount == 0)
                {
                    _batteryContextSubscription?.Dispose();
                    OnDisableBackgroundExecution();
                }
            });
        }

        /// <summary>
        /// Activates background execution and returns a disposable that, when disposed, will deactivate background execution again.
        /// </summary>
        public IDisposable EnableBackgroundExecution()
        {
            Dispatcher.Invoke(() =>
            {
                // Only the first enable (count 0 to 1) calls OnEnableBackgroundExecution and opens
                // the battery statistics context. Later calls just add to the count.
                if (++_enableBackgroundExecutionCount == 1)
                {
                    OnEnableBackgroundExecution();
                    _batteryContextSubscription = _settings.BatteryStatisticsService.ActivateContext("BackgroundService.BackgroundExecution");
                }
            });

            // Each returned handle releases one count when disposed.
            return Disposable.WithFinalizer(Disposable.Delegate(DisableBackgroundExecution));
        }

        /// <summary>
        /// Activates background execution for a specified period or until the returned disposable is disposed.
        /// </summary>
        /// <param name="period">The period that background execution is enabled for.</param>
        public IDisposable EnableBackgroundExecution([GreaterThanTimeSpanZero] TimeSpan period)
        {
            var cts = new CancellationTokenSource();

            Start();

            var disposable = Disposable.WithFinalizer(Disposable.Delegate(Cancel));
            return disposable;

            // An async void local runs synchronously up to its first await. The enable count is
            // therefore already raised when the method returns the disposable.
            async void Start()
            {
                using (cts)
                {
                    using (EnableBackgroundExecution())
                    {
                        // This holds background execution for the given period. An early Cancel
                        // ends the wait, which releases the count and disposes the token source.
                        await TaskEx.Delay(period, cts.Token).WaitAsync(TaskWaitOptions.IgnoreOperationCanceledException);
                    }
                }
            }

            // Cancel may run after Start has disposed the token source, for example once the
            // period has elapsed. The resulting ObjectDisposedException is ignored, so disposing
            // the handle late is harmless.
            void Cancel()
            {
                try
                {
                    cts.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// Activates background execution in order to execute a function and then deactivates it again.
        /// </summary>
        /// <typeparam name="T">The type of the returned result.</typeparam>
        /// <param name="function">The function to execute while background execution is enabled.</param>
        public T Execute<T>([NotNull] Func<T> function)
        {
            using (EnableBackgroundExecution())
            {
                return function();
            }
        }

        /// <summary>
        /// Activates background execution in order to execute an action and then deactivates it again.
        /// </summary>
        /// <param name="action">The action to execute while background execution is enabled.</param>
        public void Execute([NotNull] Action action)
        {
            using (EnableBackgroundExecution())
            {
                action();
            }
        }

        /// <summary>
        /// Activates background execution in order to execute an asynchronous function and then deactivates it again.
        /// </summary>
        /// <typeparam name="T">The type of the returned result.</typeparam>
        /// <param name="function">The asynchronous function to execute while background execution is enabled.</param>
        /// <param name="asyncOptions">The asynchronous options with which to invoke the asynchronous function.</param>
        /// <returns>The task that completes once the background execution function has been executed and returns the result.</returns>
        public async Task<T> ExecuteAsync<T>([NotNull] Func<AsyncOptions, Task<T>> function, [CancelAsync] AsyncOptions asyncOptions)
        {
            using (EnableBackgroundExecution())
            {
                return await function(asyncOptions);
            }
        }

        /// <summary>
        /// Activates background execution in order to execute an asynchronous action and then deactivates it again.
        /// </summary>
        /// <param name="function">The asynchronous function to execute while background execution is enabled.</param>
        /// <param name="asyncOptions">The asynchronous options with which to invoke the asynchronous function.</param>
        /// <returns>The task that completes once the background execution function has been executed.</returns>
        public async Task ExecuteAsync([NotNull] Func<AsyncOptions, Task> function, [CancelAsync] AsyncOptions asyncOptions)
        {
            using (EnableBackgroundExecution())
            {
                await function(asyncOptions);
            }
        }

        private async Task<BackgroundExecutionSchedule> ScheduleBackgroundExecutionRemotelyAsync(BackgroundExecutionSchedule existingSchedule, TimeSpan dueTime, Action<IDisposable> action, [CancelAsync] AsyncOptions asyncOptions)
        {
            // The local schedule starts first as a fallback. It is kept and returned if the remote
            // wake cannot be scheduled.
            var localSchedule = ScheduleBackgroundExecutionLocally(dueTime, action);

            try
            {
                using (var source = new CancellationTokenSource())
                {
                    using (var linkedSource = CancellationTokenSource.CreateLinkedTokenSource(asyncOptions.CancellationToken, source.Token))
                    {
                        // The timeout is started before enabling the client channel, so that setup
                        // counts towards the 10 seconds.
                        source.CancelAfter(RemoteScheduleTimeout);

                        using (_settings.ClientChannelService.Enable())
                        {
                            using (EnableBackgroundExecution())
                            {
                                var wakeId = new XStringId();
                                // The wake subscription is made before the schedule request so an
                                // early wake is not missed. The action receives its own fresh
                                // enable handle, and the action is responsible for disposing it.
                                var subscription = _settings.PushService.Wake.Where(x => x == wakeId).Subscribe(id =>
                                {
                                    Tracer.For(this).Verbose($"Remote wake with id '{id}' received.");
                                    action(EnableBackgroundExecution());
                                });
                                // When replacing a schedule, the existing remote id is passed in
                                // so the push service can update that wake instead of adding a
                                // second one.
                                var scheduleId = await _settings.PushService.ScheduleWakeAsync(wakeId, existingSchedule?.RemoteId, Time.UtcNow + dueTime, new AsyncOptions(linkedSource.Token));
                                Tracer.For(this).Verbose($"Scheduled remote wake with id '{wakeId}' for '{dueTime}' and schedule id '{scheduleId}'.");
                                // The local fallback is cancelled only after the remote schedule
                                // succeeded. This means at most one of the two fires.
                                localSchedule.Dispose();
                                return new BackgroundExecutionSchedule(scheduleId, subscription);
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                Tracer.For(this).Verbose($"Failed to schedule remote wake for '{dueTime}' due to cancellation.");
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error($"Failed to schedule remote wake for '{dueTime}'.");
            }

            // Cancellation and failures are logged, not rethrown. The caller still gets a working
            // local-only schedule with a null RemoteId.
            return new BackgroundExecutionSchedule(null, localSchedule);
        }

        /// <summary>
        /// The returned handle cancels the pending delay. Until the delay completes or is
        /// cancelled, background execution stays enabled.
        /// </summary>
        protected virtual IDisposable ScheduleBackgroundExecutionLocally(TimeSpan dueTime, Action<IDisposable> action)
        {
            var cts = new CancellationTokenSource();

            Start();

            return Disposable.WithFinalizer(Disposable.Delegate(Cancel));

            async void Start()
            {
                using (cts)
                {
                    using (EnableBackgroundExecution())
                    {
                        try
                        {
                            await TaskEx.Delay(dueTime, cts.Token);
                            // A new handle is taken for the action before the outer one is
                            // released, so the count never drops to zero between the delay and the
                            // action.
                            action(EnableBackgroundExecution());
                        }
                        catch (OperationCanceledException)
                        {
                        }
                    }
                }
            }

            // This swallows ObjectDisposedException for the same reason as in
            // EnableBackgroundExecution(TimeSpan): Start may already have disposed the token
            // source.
            void Cancel()
            {
                try
                {
                    cts.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// Schedules background execution that activates after a delay.
        /// </summary>
        /// <param name="existingSchedule">The schedule to replace or null.</param>
        /// <param name="dueTime">The delay that background execution should activate after.</param>
        /// <param name="action">The action with which to start background execution.</param>
        /// <param name="asyncOptions">The asynchronous options with which to invoke the synchronisation method.</param>
        /// <returns>The task that completes with the schedule on success.</returns>
        public async Task<BackgroundExecutionSchedule> ScheduleBackgroundExecutionAsync(BackgroundExecutionSchedule existingSchedule, [GreaterThanTimeSpanZero] TimeSpan dueTime, [NotNull] Action<IDisposable> action, [CancelAsync] AsyncOptions asyncOptions)
        {
            // The existing schedule's local subscriptions are disposed when this method returns,
            // on every path. If the new schedule fails to arrive, the old local timer or wake
            // subscription is still gone.
            using (existingSchedule?.Subscriptions)
            {
                // Remote scheduling needs all three conditions. The threshold is inclusive, so a
                // due time equal to RemoteScheduleThreshold goes remote.
                if (_settings.BackgroundConfigService.AllowRemoteBackgroundSchedule && _settings.PushService.IsWakeSupported && dueTime >= _settings.RemoteScheduleThreshold)
                {
                    // On this path the existing RemoteId is reused for the replacement rather than
                    // cancelled.
                    return await ScheduleBackgroundExecutionRemotelyAsync(existingSchedule, dueTime, action, asyncOptions);
                }

                // Going local means any remote wake of the old schedule must be cancelled.
                // Otherwise it could still fire later.
                if (existingSchedule != null)
                {
                    await CancelScheduledBackgroundExecutionAsync(existingSchedule, asyncOptions);
                }

                return new BackgroundExecutionSchedule(null, ScheduleBackgroundExecutionLocally(dueTime, action));
            }
        }

        /// <summary>
        /// Cancels the schedule of background execution.
        /// </summary>
        /// <param name="schedule">The schedule to cancel.</param>
        /// <param name="asyncOptions">The asynchronous options with which to invoke the synchronisation method.</param>
        /// <returns>The task that completes when the schedule has been canceled on success.</returns>
        public async Task CancelScheduledBackgroundExecutionAsync([NotNull] BackgroundExecutionSchedule schedule, [CancelAsync] AsyncOptions asyncOptions)
        {
            // Local subscriptions are always disposed, even when the remote cancel fails or times
            // out.
            using (schedule.Subscriptions)
            {
                if (schedule.RemoteId != null)
                {
                    try
                    {
                        using (var source = new CancellationTokenSource())
                        {
                            using (var linkedSource = CancellationTokenSource.CreateLinkedTokenSource(asyncOptions.CancellationToken, source.Token))
                            {
                                source.CancelAfter(RemoteScheduleTimeout);

                                using (_settings.ClientChannelService.Enable())
                                {
                                    using (EnableBackgroundExecution())
                                    {
                                        // This uses the caller's options but with the linked
                                        // token, so the 10-second timeout applies too.
                                        await _settings.PushService.CancelWakeAsync(schedule.RemoteId, asyncOptions.With(linkedSource.Token));
                                    }
                                }

                                Tracer.For(this).Verbose($"Canceled scheduled remote wake with schedule id '{schedule.RemoteId}'.");
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation and errors are only logged. Callers cannot tell whether the
                        // remote wake was really removed.
                        Tracer.For(this).Verbose($"Failed to cancel scheduled remote wake with schedule id '{schedule.RemoteId}' due to cancellation.");
                    }
                    catch (Exception ex)
                    {
                        Tracer.For(this).With(ex).Error($"Failed to cancel scheduled remote wake with schedule id '{schedule.RemoteId}'.");
                    }
                }
            }
        }
    }
}
