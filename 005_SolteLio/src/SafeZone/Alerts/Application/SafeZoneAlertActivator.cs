/*
 * Runs one Safe Zone alert activation at a time and lets it be canceled, while subclasses supply
 * the actual work in ActivateAsyncCore and CancelAsyncCore. ActivateAsync checks for Inactive
 * under SyncRoot, records its task and runs the core with a token that either the caller or
 * CancelAsync can cancel. CancelAsync marks the activator Canceling, fires that token and waits
 * for the recorded task, then undoes the alert through CancelAsyncCore only if activation had
 * succeeded. StateInternal and _activateTask are the shared state, guarded by SyncRoot. Subclasses
 * build payloads with CreateAlert and publish positions through OnLocationUpdated to
 * LocationUpdated subscribers.
 */
using SolteLio.Collections;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Domain;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Devices.Protocol;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;
using PostSharp.Patterns.Contracts;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.SafeZone.Alerts.Application
{
    /// <summary>
    /// Represents an interface to an activator that activates Safe Zone alerts.
    /// </summary>
    public abstract class SafeZoneAlertActivator : ObservablePropertyObject
    {
        /// <summary>
        /// Gets the ID of the alert to be activated.
        /// </summary>
        public abstract XGuid AlertId { get; }

        [Trace]
        public async Task ActivateAsync([NotNull] SafeZoneAlertActivateParameters parameters, AsyncOptions asyncOptions)
        {
            // This task is what CancelAsync awaits. It is settled on success, cancellation and
            // failure, and only then awaited here, so the caller and CancelAsync see the same
            // outcome.
            var activateTaskCompletionSource = new TaskCompletionSource();
            try
            {
                // The check and the task handoff share one lock, so a second concurrent call finds
                // GettingLocation and throws. That exception reaches the catch below without
                // replacing _activateTask.
                lock (SyncRoot.CheckLock())
                {
                    ThrowIfNotActivatable();
                    _activateTask = activateTaskCompletionSource.Task;
                    StateInternal = SafeZoneAlertState.GettingLocation;
                }
                // The notification is raised after the lock is released, so handlers run without
                // it held.
                OnPropertyChanged(nameof(State));

                // The linked token trips on either the caller's token or
                // _activateCancellationTokenSource, which CancelAsync cancels.
                using (var activateCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(asyncOptions.CancellationToken, _activateCancellationTokenSource.Token))
                {
                    asyncOptions = asyncOptions.With(activateCancellationTokenSource.Token);
                    try
                    {
                        await ActivateAsyncCore(parameters, asyncOptions);
                    }
                    catch (Exception)
                    {
                        // Any failure, cancellation included, returns the state to Inactive so a
                        // later ActivateAsync passes ThrowIfNotActivatable.
                        State = SafeZoneAlertState.Inactive;
                        throw;
                    }
                }
                activateTaskCompletionSource.SetResult();
            }
            catch (OperationCanceledException)
            {
                // Recording a cancellation makes the await below rethrow it, and CancelAsync then
                // takes its early return.
                activateTaskCompletionSource.SetCanceled();
            }
            catch (Exception e)
            {
                activateTaskCompletionSource.SetException(e);
            }
            await activateTaskCompletionSource.Task;
        }

        [Trace]
        public async Task CancelAsync(AsyncOptions asyncOptions)
        {
            SafeZoneAlertState state;
            lock (SyncRoot.CheckLock())
            {
                // Only GettingLocation or another active state passes this check, so a second
                // CancelAsync during a cancel throws.
                ThrowIfNotCancelable();
                state = StateInternal;
                StateInternal = SafeZoneAlertState.Canceling;
            }
            OnPropertyChanged(nameof(State));

            // This signals the linked token that the running ActivateAsyncCore was given.
            _activateCancellationTokenSource.Cancel();
            try
            {
                // If activation already completed successfully, this returns at once and the alert
                // is undone below.
                await _activateTask;
            }
            catch (Exception)
            {
                // A failed or canceled activation has already set Inactive in ActivateAsync, so
                // there is nothing to undo.
                return;
            }
            // The state was captured before Canceling was set, so a failed CancelAsyncCore can
            // restore it and leave the alert cancelable.
            try
            {
                await CancelAsyncCore(asyncOptions);
                State = SafeZoneAlertState.Inactive;
            }
            catch (Exception)
            {
                State = state;
                throw;
            }
        }

        [Trace]
        protected abstract Task ActivateAsyncCore(
            [NotNull] SafeZoneAlertActivateParameters parameters,
            AsyncOptions asyncOptions);

        protected abstract Task CancelAsyncCore(AsyncOptions asyncOptions);

        /// <summary>
        /// Device is null when DeviceDetails or its Device is missing, and the host fields are null
        /// when Host is missing. Raiser is null when the form fields' All yields nothing. Timestamp
        /// is taken when this runs, not when activation started.
        /// </summary>
        protected static XSafeZoneAlert CreateAlert(
            [NotNull] SafeZoneAlertActivateParameters parameters,
            [NotNull] GeoLocation location)
        {
            var raiserFormFields = new XSafeZoneAlertRaiserFormFields
            {
                MobilePhone = parameters.DevicePhoneNumber,
                UserNote = parameters.UserNote
            };
            var device = parameters.DeviceDetails?.Device == null
                ? null
                : new XSafeZoneDevice
                {
                    Id = parameters.DeviceDetails.Device.Id,
                    Model = parameters.DeviceDetails.Device.Model,
                    Manufacturer = parameters.DeviceDetails.Device.Manufacturer,
                    HostId = parameters.DeviceDetails.Host?.Id,
                    HostModel = parameters.DeviceDetails.Host?.Model,
                    HostManufacturer = parameters.DeviceDetails.Host?.Manufacturer
                };
            return new XSafeZoneAlert
            {
                Timestamp = Time.UtcNow,
                Id = parameters.AlertId,
                Type = parameters.AlertType,
                Trigger = parameters.Trigger,
                Location = location.ToXLocation(),
                IsTest = parameters.IsTest,
                Raiser = !raiserFormFields.All.Any() ? null : new XSafeZoneAlertRaiser
                {
                    Fields = raiserFormFields
                },
                Device = device
            };
        }

        protected override void OnDisposing()
        {
            // The empty using blocks dispose the subject, then the token source, even if one of
            // the disposals throws.
            using (_activateCancellationTokenSource)
            using (_locationUpdated)
            {
                /* Dispose pattern */
            }
            base.OnDisposing();
        }

        /// <summary>
        /// Gets an observable sequence of location updates.
        /// </summary>
        public IObservable<GeoLocation> LocationUpdated => _locationUpdated.Subscriber;

        /// <summary>
        /// Gets the state of this activator.
        /// </summary>
        public SafeZoneAlertState State
        {
            get
            {
                lock (SyncRoot.CheckLock())
                {
                    return StateInternal;
                }
            }
            protected set
            {
                lock (SyncRoot.CheckLock())
                {
                    // Setting the same value raises no change notification.
                    if (value == StateInternal) return;
                    StateInternal = value;
                }
                OnPropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// Subclasses can take this lock to read or change StateInternal together with their own
        /// fields.
        /// </summary>
        protected object SyncRoot { get; } = new object();

        /// <summary>
        /// This has no locking and raises no notification, so callers hold SyncRoot and call
        /// OnPropertyChanged themselves, as ActivateAsync and CancelAsync do.
        /// </summary>
        protected SafeZoneAlertState StateInternal { get; set; }

        /// <summary>
        /// Subclasses call this to push each position to LocationUpdated subscribers.
        /// </summary>
        protected virtual void OnLocationUpdated(GeoLocation location)
        {
            _locationUpdated.OnNext(location);
        }

        /// <summary>
        /// Callers hold SyncRoot while calling this, so the check and the following state change
        /// act as one step.
        /// </summary>
        protected void ThrowIfNotActivatable()
        {
            if (StateInternal != SafeZoneAlertState.Inactive)
            {
                throw new InvalidOperationException($"Activator must be in the '{nameof(SafeZoneAlertState.Inactive)}' state.");
            }
        }

        protected void ThrowIfNotCancelable()
        {
            if (StateInternal == SafeZoneAlertState.Canceling || StateInternal == SafeZoneAlertState.Inactive)
            {
                throw new InvalidOperationException($"Activator must not be in the '{nameof(SafeZoneAlertState.Canceling)}' or '{nameof(SafeZoneAlertState.Inactive)}' states.");
            }
        }

        /// <summary>
        /// One source is shared by all activations, and CancelAsync cancels it.
        /// </summary>
        private readonly AutoResetCancellationTokenSource _activateCancellationTokenSource =
            new AutoResetCancellationTokenSource();

        private readonly WeakSubject<GeoLocation> _locationUpdated = new WeakSubject<GeoLocation>();

        /// <summary>
        /// This is replaced by each activation that passes the state check, and CancelAsync awaits
        /// it.
        /// </summary>
        private Task _activateTask = Task.CompletedTask;
    }
}
