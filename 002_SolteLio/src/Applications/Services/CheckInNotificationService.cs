/*
 * Turns check-in state changes into user notifications, using a foreground or background handler
 * depending on whether the app is in the foreground at that moment. The constructor binds to the
 * check-in state and to the prompt-suppression flag. Each state change cancels or starts a
 * check-in timeout, picks at most one notification, then records whether the user is now checked
 * in. While non-critical prompts are suppressed, the most recent notification pair is held back
 * and runs once when suppression lifts. Subclasses supply the handlers.
 */
using System;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$",
        AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public abstract class CheckInNotificationService : Service
    {
        /// <summary>
        /// Cancelled when the state shows Available, CheckedIn or CheckingOut, which ends the
        /// pending timeout delay without a notification; disposed in OnDisposing.
        /// </summary>
        private readonly AutoResetCancellationTokenSource _checkInTimeoutCts;
        private readonly CheckInNotificationServiceSettings _settings;
        /// <summary>
        /// Prevents a second timeout task while one is waiting; the task's finally block clears it
        /// whether the delay finished or was cancelled.
        /// </summary>
        private bool _checkInTimeoutStarted;
        /// <summary>
        /// Only the latest suppressed pair is kept, so a second notification during suppression
        /// overwrites the first.
        /// </summary>
        private Action _suppressedBackgroundAction;
        private Action _suppressedForegroundAction;
        /// <summary>
        /// Seeded from whether check-in is enabled in config; lets check-in notices fire only on a
        /// change from not checked in, and check-out notices only on a change from checked in.
        /// </summary>
        private bool _wasCheckedIn;

        [Preserve]
        protected CheckInNotificationService([NotNull] CheckInNotificationServiceSettings settings)
        {
            _checkInTimeoutCts = new AutoResetCancellationTokenSource();
            _settings = settings.AsSealed();
            _wasCheckedIn = settings.ConfigService.IsCheckInEnabled;
            // Both handlers run immediately on later changes through these bindings, so every
            // field above must be set first.
            Bind(settings.CheckInService, x => nameof(x.State), x => x.State, OnCheckInServiceStateChanged);
            Bind(settings.UISuppressionService, x => nameof(x.NonCriticalPromptsSuppressed), x => x.NonCriticalPromptsSuppressed,
                OnNonCriticalPromptsSuppressedChanged);
        }

        protected override void OnDisposing()
        {
            // The using block exists only to dispose the timeout source.
            using (_checkInTimeoutCts)
            {
                // Nothing to do here
            }

            base.OnDisposing();
        }

        /// <summary>
        /// Suppression wins over foreground state: the pair is stored instead of run, and the
        /// foreground choice is made later when it is replayed.
        /// </summary>
        private void DoNotification(Action foregroundAction, Action backgroundAction)
        {
            if (_settings.UISuppressionService.NonCriticalPromptsSuppressed)
            {
                _suppressedForegroundAction = foregroundAction;
                _suppressedBackgroundAction = backgroundAction;
            }
            else if (_settings.ForegroundService.IsForeground)
            {
                foregroundAction();
            }
            else
            {
                backgroundAction();
            }
        }

        private void OnCheckInServiceStateChanged(SafeZoneCheckInState value)
        {
            Dispatcher.Invoke(() =>
            {
                if (value.HasFlag(SafeZoneCheckInState.Available) ||
                    value.HasFlag(SafeZoneCheckInState.CheckedIn) ||
                    value.HasFlag(SafeZoneCheckInState.CheckingOut))
                {
                    _checkInTimeoutCts.Cancel();
                }

                // Example: a CheckingIn state starts a delay of CheckInTimeout; if CheckedIn
                // arrives first, the delay is cancelled and no timed-out notice is shown.
                if (value.HasFlag(SafeZoneCheckInState.CheckingIn) && !_checkInTimeoutStarted)
                {
                    _checkInTimeoutStarted = true;
                    Dispatcher.InvokeAsync(async () =>
                    {
                        try
                        {
                            await TaskEx.Delay(_settings.CheckInTimeout, _checkInTimeoutCts.Token);
                            // Reached only if no cancelling state arrived during the whole
                            // timeout.
                            DoNotification(OnCheckInTimedOutForeground, OnCheckInTimedOutBackground);
                        }
                        catch (OperationCanceledException)
                        {
                            // Nothing to do here
                        }
                        finally
                        {
                            _checkInTimeoutStarted = false;
                        }
                    }).IgnoreFaulted();
                }

                // Branches are tested in order and only the first match runs, so CheckedIn with
                // CheckInDisabled gives the automatic check-in notice, not the plain one.
                if (value.HasFlag(SafeZoneCheckInState.Available) &&
                    value.HasFlag(SafeZoneCheckInState.ClientSafetyZoneNotConfigured) &&
                    !value.HasFlag(SafeZoneCheckInState.CheckInDisabled))
                {
                    DoNotification(OnCheckInUnavailableForeground, OnCheckInUnavailableBackground);
                }
                else if (value.HasFlag(SafeZoneCheckInState.CheckedIn) &&
                         value.HasFlag(SafeZoneCheckInState.CheckInDisabled))
                {
                    // Example: two consecutive CheckedIn|CheckInDisabled states notify only for
                    // the first, since the first sets _wasCheckedIn to true.
                    if (_wasCheckedIn)
                    {
                        return;
                    }

                    DoNotification(OnAutomaticallyCheckedInForeground, OnAutomaticallyCheckedInBackground);
                }
                else if (value.HasFlag(SafeZoneCheckInState.CheckedIn))
                {
                    if (_wasCheckedIn)
                    {
                        return;
                    }

                    DoNotification(OnCheckedInForeground, OnCheckedInBackground);
                }
                else if (value.HasFlag(SafeZoneCheckInState.Available) &&
                         value.HasFlag(SafeZoneCheckInState.CheckInDisabled))
                {
                    if (!_wasCheckedIn)
                    {
                        return;
                    }

                    DoNotification(OnAutomaticallyCheckedOutForeground, OnAutomaticallyCheckedOutBackground);
                }
                else if (value.HasFlag(SafeZoneCheckInState.Available))
                {
                    if (!_wasCheckedIn)
                    {
                        return;
                    }

                    DoNotification(OnCheckedOutForeground, OnCheckedOutBackground);
                }

                // Updated after the notification so the branches above compare against the
                // previous state; the early returns skip this but only when the flag already holds
                // the value it would get.
                if (value.HasFlag(SafeZoneCheckInState.CheckedIn))
                {
                    _wasCheckedIn = true;
                }
                else if (value.HasFlag(SafeZoneCheckInState.Available))
                {
                    _wasCheckedIn = false;
                }
            });
        }

        private void OnNonCriticalPromptsSuppressedChanged(bool value)
        {
            Dispatcher.Invoke(() =>
            {
                // Replays only when suppression turns off; which of the stored pair runs depends
                // on the foreground state now, not when it was stored.
                if (!value)
                {
                    (_settings.ForegroundService.IsForeground ? _suppressedForegroundAction : _suppressedBackgroundAction)?.Invoke();
                    // Clearing ensures a stored notification runs at most once.
                    _suppressedForegroundAction = null;
                    _suppressedBackgroundAction = null;
                }
            });
        }

        /// <summary>
        /// Each notice has a foreground and background variant, chosen by DoNotification or the
        /// suppression replay.
        /// </summary>
        protected abstract void OnAutomaticallyCheckedInBackground();

        protected abstract void OnAutomaticallyCheckedInForeground();

        protected abstract void OnAutomaticallyCheckedOutBackground();

        protected abstract void OnAutomaticallyCheckedOutForeground();

        protected abstract void OnCheckedInBackground();

        protected abstract void OnCheckedInForeground();

        protected abstract void OnCheckedOutBackground();

        protected abstract void OnCheckedOutForeground();

        protected abstract void OnCheckInTimedOutBackground();

        protected abstract void OnCheckInTimedOutForeground();

        protected abstract void OnCheckInUnavailableBackground();

        protected abstract void OnCheckInUnavailableForeground();
    }
}
