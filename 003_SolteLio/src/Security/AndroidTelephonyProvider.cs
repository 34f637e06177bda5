/*
 * Places phone calls through Android intents and follows them to completion using phone-state
 * broadcasts. A receiver registered at construction sets an async event on every state change.
 * CallNumberAsync launches the call intent, then waits twice, first for TelecomManager to report a
 * call in progress and then for it to report none, reporting Dialing, Connected and Disconnected
 * progress along the way. Both waits reset the event before checking state, so a broadcast is
 * never missed. The receiver is released in OnDisposing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Telecom;
using Android.Telephony;
using SolteLio.Content;
using SolteLio.Diagnostics;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;

namespace SolteLio.Security
{
    /// <summary>
    /// Provides access to the Android telephony capability.
    /// </summary>
    public sealed class AndroidTelephonyProvider : TelephonyProvider
    {
        [NotNull]
        private readonly Context _context;
        private readonly IDisposable _receiver;
        private readonly TelephonyManager _telephonyManager;
        private readonly TelecomManager _telecomManager;
        /// <summary>
        /// Lets StopWaitingForCallToStart end only the wait for a call to begin; the wait for the
        /// call to end ignores it.
        /// </summary>
        private readonly AutoResetCancellationTokenSource _cancelWaitForCallToStartTokenSource = new();
        /// <summary>
        /// Set by the phone-state receiver and reset by the wait loops before each state check.
        /// </summary>
        private readonly AsyncManualResetEvent _stateChanged = new();

        private static Intent CreateIntent(string number)
        {
            // Numbers longer than three characters, or any number on API 30 and above, use
            // ActionCall; shorter numbers below API 30 only open the dialer. For example, "112" on
            // API 29 uses ActionDial, while "5551234" uses ActionCall.
            var action = number.Length > 3 || AndroidVersion.ApiLevel >= 30
                ? Intent.ActionCall
                : Intent.ActionDial;

            Intent? intent = null;

            try
            {
                intent = new Intent(action);
                intent.AddFlags(ActivityFlags.NewTask);
                intent.SetData(global::Android.Net.Uri.Parse(Culture.Invariant($"tel:{number}")));
                return intent;
            }
            catch
            {
                // Disposes the native intent if building it fails, so only a fully built intent
                // reaches the caller, who owns and disposes it.
                intent?.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AndroidTelephonyProvider"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public AndroidTelephonyProvider([NotNull] Context context)
        {
            _context = context;
            _telecomManager = (TelecomManager)global::Android.App.Application.Context.GetSystemService(Context.TelecomService);
            _telephonyManager = (TelephonyManager)global::Android.App.Application.Context.GetSystemService(Context.TelephonyService);
            // Registered on the application context so state broadcasts keep arriving for the
            // provider's whole lifetime.
            _receiver = global::Android.App.Application.Context.RegisterReceiver(Intent.ActionPhoneStateChanged, OnPhoneStateChanged);
        }

        /// <inheritdoc />
        protected override void OnDisposing()
        {
            _receiver.Dispose();
            base.OnDisposing();
        }

        /// <inheritdoc />
        public override bool IsEnabled
        {
            get
            {
                return _telephonyManager.PhoneType != PhoneType.None;
            }
        }

        /// <inheritdoc />
        public override async Task CallNumberAsync([NotEmpty] string number, AsyncOptions<CallProgressInfo> asyncOptions)
        {
            asyncOptions.ReportProgress(CallProgressInfo.Dialing);

            Tracer.For(this, nameof(CallNumberAsync)).Verbose("Launching call intent");

            // The intent is disposed as soon as the activity has been started.
            using (var dialIntent = CreateIntent(number))
            {
                _context.StartActivity(dialIntent);
            }

            Tracer.For(this, nameof(CallNumberAsync)).Verbose("Waiting for phone call to start");

            // Both waits swallow cancellation, so after a cancel this method still completes
            // normally and reports Connected and then Disconnected.
            await WaitForCallToStartAsync(asyncOptions);

            asyncOptions.ReportProgress(CallProgressInfo.Connected);

            Tracer.For(this, nameof(CallNumberAsync)).Verbose("Waiting for phone state to be idle.");

            await WaitForCallToEndAsync(asyncOptions);

            asyncOptions.ReportProgress(CallProgressInfo.Disconnected);

            Tracer.For(this, nameof(CallNumberAsync)).Verbose("Call ended.");
        }

        /// <inheritdoc />
        public override bool IsValidNumber(string number)
        {
            using (var dialIntent = CreateIntent(number))
            {
                // A number counts as valid when at least one activity can handle the same intent a
                // call would use.
                var activities = _context.PackageManager.QueryIntentActivities(dialIntent, 0);
                return activities.Count > 0;
            }
        }

        private void OnPhoneStateChanged(Context context, Intent intent)
        {
            // Waking a waiter only prompts it to re-read IsInCall; the broadcast's state extra is
            // used solely for tracing.
            _stateChanged.Set();
            Tracer.For(this, nameof(OnPhoneStateChanged)).Verbose($"Phone state changed to {intent.GetStringExtra(TelephonyManager.ExtraState)}.");
        }

        /// <summary>
        /// Stops waiting for a call to start.
        /// </summary>
        public void StopWaitingForCallToStart()
            => _cancelWaitForCallToStartTokenSource.Cancel();

        private async Task WaitForCallToEndAsync(AsyncOptions asyncOptions)
        {
            try
            {
                while (!asyncOptions.IsCancellationRequested)
                {
                    // Resetting before the check means a broadcast arriving between the check and
                    // the wait sets the event again, so the wait returns at once.
                    _stateChanged.Reset();

                    if (!_telecomManager.IsInCall)
                    {
                        break;
                    }

                    // Cancellation throws here and is caught below, ending the wait quietly.
                    await _stateChanged.WaitAsync(asyncOptions.CancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                // Ignore
            }
        }

        private async Task WaitForCallToStartAsync(AsyncOptions asyncOptions)
        {
            // Linking lets either the caller's token or StopWaitingForCallToStart end this wait.
            using var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(_cancelWaitForCallToStartTokenSource.Token, asyncOptions.CancellationToken);

            try
            {
                while (!cancellationTokenSource.IsCancellationRequested)
                {
                    _stateChanged.Reset();

                    if (_telecomManager.IsInCall)
                    {
                        break;
                    }

                    await _stateChanged.WaitAsync(cancellationTokenSource.Token);
                }
            }
            catch (OperationCanceledException)
            {
                // Ignore
            }
        }
    }
}
