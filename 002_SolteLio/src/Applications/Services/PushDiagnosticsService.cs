/*
 * Runs a push-notification round trip and publishes the outcome through Status. The constructor,
 * changes to IsRegistered, OnEnabled and OnRefresh all call Check, which signals the event task
 * built around CheckAsync, but only while the app is in the foreground. CheckAsync gives the push
 * service 20 seconds to send a test, then waits up to 30 seconds for OnPush to complete the shared
 * _tcs. OnPush records Received itself, and CheckAsync sets any other outcome as Disabled,
 * NotRegistered, NotReceived or Unknown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.Threading.Tasks.Aspects;
using SolteLio.UI.Events;
using SolteLio.UI.Services;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Applications.Services
{
    public abstract class PushDiagnosticsService : DiagnosticsService, IPushDiagnosticsService
    {
        #region Static Fields

        /// <summary>
        /// How long CheckAsync waits after the test request for OnPush to complete _tcs before it
        /// reports NotReceived.
        /// </summary>
        static readonly TimeSpan UnavailableTimeout = TimeSpan.FromSeconds(30.0);
        /// <summary>
        /// Limit on the TestAsync call itself; reaching it gives Unknown rather than NotReceived.
        /// </summary>
        static readonly TimeSpan UnknownTimeout = TimeSpan.FromSeconds(20.0);

        #endregion

        #region Fields

        readonly EventTask _checkEventTask;
        readonly PushDiagnosticsServiceSettings _settings;

        PushDiagnosticsStatus _status;
        /// <summary>
        /// Completion source for the current check. It is replaced each time a check gets past the
        /// permission and registration tests and stays null until the first such check, which is
        /// why OnPush uses a null-conditional call.
        /// </summary>
        TaskCompletionSource _tcs;

        #endregion

        #region Constructors

        protected PushDiagnosticsService([NotNull] PushDiagnosticsServiceSettings settings)
            : base(settings.EventBrokerService)
        {
            settings.ValidateNotNull(nameof(settings));

            this._settings = settings.AsSealed();
            // The event task must exist before the Subscribe and Check calls below, because Check
            // signals it.
            this._checkEventTask = EventTask.StartNew(this.CheckAsync, this.Faultable);

            // Re-runs the check whenever the push service reports a change to its IsRegistered
            // property.
            this.Subscribe(this._settings.PushService, x => nameof(x.IsRegistered), this.Check);

            this.Check();
        }

        #endregion

        #region Properties

        public PushDiagnosticsStatus Status
        {
            get => this.Get(ref this._status);
            private set => this.Set(ref this._status, value);
        }

        #endregion

        #region Methods

        protected override void OnDisposing()
        {
            // The empty using block only disposes the event task, and does so before the base
            // class tears down.
            using (this._checkEventTask)
            {
            }
            
            base.OnDisposing();
        }

        protected virtual bool IsDisabled
            => !this._settings.DevicePermissionsService.HasPushNotificationPermission;

        protected void Check()
        {
            // In the background the request is dropped here, so a later refresh or registration
            // change has to trigger it again.
            if (!this._settings.ForegroundService.IsForeground)
            {
                return;
            }

            this._checkEventTask.Set();
        }

        [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
        [Trace]
        async Task CheckAsync(AsyncOptions asyncOptions)
        {
            // When the service is not enabled, Status keeps whatever value it already had.
            if (!this.IsEnabled)
            {
                return;
            }

            try
            {
                // Permission is tested before registration, so a device without permission reports
                // Disabled even if it is also unregistered.
                if (this.IsDisabled)
                {
                    this.Status = PushDiagnosticsStatus.Disabled;
                    return;
                }

                if (!this._settings.PushService.IsRegistered)
                {
                    this.Status = PushDiagnosticsStatus.NotRegistered;
                    return;
                }

                // Created before TestAsync, so a push that arrives while the test call is still
                // pending is already captured.
                this._tcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

                this.Status = PushDiagnosticsStatus.Checking;

                using (var cts1 = new CancellationTokenSource())
                {
                    using (cts1.CancelAfterEx(UnknownTimeout))
                    using (var cts2 = CancellationTokenSource.CreateLinkedTokenSource(cts1.Token, asyncOptions.CancellationToken))
                    {
                        try
                        {
                            // The client channel is enabled only for the test request, and the
                            // using releases it even if the request throws.
                            using (this._settings.ClientChannelService.Enable())
                            {
                                await this._settings.PushService.TestAsync(asyncOptions.With(cts2.Token));
                            }
                        }
                        catch (OperationCanceledException)
                        {
                            // Only cts1 firing means the 20-second limit passed. A cancellation
                            // from the caller is rethrown and handled by the outer catch.
                            if (cts1.IsCancellationRequested)
                            {
                                this.Status = PushDiagnosticsStatus.Unknown;
                                return;
                            }
                            
                            throw;
                        }
                    }
                }

                using (var cts1 = new CancellationTokenSource())
                {
                    using (cts1.CancelAfterEx(UnavailableTimeout))
                    using (var cts2 = CancellationTokenSource.CreateLinkedTokenSource(cts1.Token, asyncOptions.CancellationToken))
                    {
                        // A true result leaves Status as OnPush set it (Received), and only false
                        // changes it to NotReceived. A cancellation from this wait reaches the
                        // outer catch instead.
                        var received = await this._tcs.Task.WaitAsync(UnavailableTimeout, TaskWaitOptions.None, cts2.Token);

                        if (!received)
                        {
                            this.Status = PushDiagnosticsStatus.NotReceived;
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Status is set to Unknown before rethrowing, so a cancelled check never stays at
                // Checking.
                this.Status = PushDiagnosticsStatus.Unknown;
                throw;
            }
            catch (Exception exception)
            {
                // Other failures are logged and swallowed, so the check ends at Unknown instead of
                // propagating the exception.
                this.Tracer().With(exception).Error("Failed to check push availability.");

                this.Status = PushDiagnosticsStatus.Unknown;
            }
        }

        protected override void OnEnabled()
            => this.Check();

        protected override void OnRefresh()
            => this.Check();

        #endregion

        #region IPushDiagnosticsService

        public void OnPush()
        {
            // Completes a pending wait if a check is running. Received is set either way, even for
            // a push that arrives outside any check.
            this._tcs?.TrySetResult();

            this.Status = PushDiagnosticsStatus.Received;
        }

        #endregion
    }
}
