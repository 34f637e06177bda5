/*
 * Gives sound and vibration feedback as an alert changes state, through an abstract base whose
 * subclasses supply the background behaviour. In the foreground, Notify and NotifyFailed play
 * sounds and vibrations through ISoundService; otherwise they call the background hooks. The
 * settings class carries the two services the base needs.
 */
using System;
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Model;

// ReSharper disable once CheckNamespace
namespace SolteLio.Applications.Services
{
    [ProvideProperties]
    public class AlertStateFeedbackServiceSettings : Settings
    {
        #region Methods

        [Preserve]
        public AlertStateFeedbackServiceSettings([NotNull] ISoundService soundService, [NotNull] IForegroundService foregroundService)
        {
            this.SoundService = soundService;
            this.ForegroundService = foregroundService;
        }

        #endregion
        #region Properties

        public IForegroundService ForegroundService { get; }

        public ISoundService SoundService { get; }

        #endregion
    }

    [CancelAsync]
    [ProvideProperties]
    public abstract class AlertStateFeedbackService : Service, IAlertStateFeedbackService
    {
        /// <summary>
        /// This delay is passed with the failure vibration in both NotifyFailed overloads.
        /// </summary>
        private static readonly TimeSpan FailureVibrateDelay = TimeSpan.FromMilliseconds(500);

        private readonly AlertStateFeedbackServiceSettings _settings;

        #region Methods

        protected AlertStateFeedbackService([NotNull] AlertStateFeedbackServiceSettings settings)
        {
            _settings = settings.AsSealed();
        }

        protected abstract void NotifyAcknowledgedBackground();

        protected abstract void NotifyAwaitingAcknowledgementBackground();

        protected abstract void NotifyFailedBackground();

        /// <summary>
        /// States other than AwaitingAcknowledgement and Acknowledged produce no background
        /// feedback unless a subclass overrides this.
        /// </summary>
        protected virtual void NotifyBackground(SafeZoneAlertState state)
        {
            switch (state)
            {
                case SafeZoneAlertState.AwaitingAcknowledgement:
                    NotifyAwaitingAcknowledgementBackground();
                    break;
                case SafeZoneAlertState.Acknowledged:
                    NotifyAcknowledgedBackground();
                    break;
            }
        }

        /// <summary>
        /// The state is ignored by default, so every failure uses the same hook; overriding lets a
        /// subclass vary the feedback by state.
        /// </summary>
        protected virtual void NotifyFailedBackground(SafeZoneAlertState state)
        {
            NotifyFailedBackground();
        }

        public void Notify(SafeZoneAlertState state)
        {
            // Foreground status is checked on every call, so feedback follows whatever the app's
            // state is at that moment.
            if (!_settings.ForegroundService.IsForeground)
            {
                this.NotifyBackground(state);
                return;
            }
            
            switch (state)
            {
                case SafeZoneAlertState.AwaitingAcknowledgement:
                    _settings.SoundService.PlayVibrate(MobileVibrateType.AwaitAcknowledge);
                    break;
                case SafeZoneAlertState.Acknowledged:
                    // Acknowledgement plays the success sound and then the success vibration;
                    // other states do nothing in the foreground.
                    _settings.SoundService.PlaySoundByName("success");

                    _settings.SoundService.PlayVibrate(MobileVibrateType.Success);
                    break;
            }
        }

        public void NotifyFailed(SafeZoneAlertState state)
        {
            if (!_settings.ForegroundService.IsForeground)
            {
                this.NotifyFailedBackground(state);
                return;
            }

            _settings.SoundService.PlaySoundByName("failure");

            _settings.SoundService.PlayVibrate(MobileVibrateType.Failure, FailureVibrateDelay);
        }

        /// <summary>
        /// The foreground behaviour matches the state overload. In the background, this calls the
        /// parameterless hook directly and bypasses the overridable per-state method.
        /// </summary>
        public void NotifyFailed()
        {
            if (!_settings.ForegroundService.IsForeground)
            {
                this.NotifyFailedBackground();
                return;
            }

            _settings.SoundService.PlaySoundByName("failure");

            _settings.SoundService.PlayVibrate(MobileVibrateType.Failure, FailureVibrateDelay);
        }
        #endregion
    }
}
