/*
 * Displays the progress of an alert in an Android fragment. It shows three progress rows (getting
 * location, sending, awaiting acknowledgement), each drawn as an icon plus a tick or cross
 * overlay, along with status and location labels and call, chat, emergency-call and cancel
 * buttons. OnCreateView inflates the layout, caches the views in fields and schedules
 * EnableButtons after a one-second delay. OnBind links view-model properties to those views
 * through UIHelper.Bind and routes button clicks through UIHelper.Subscribe. The bindings and
 * EnableButtons all dereference the cached view fields, so they depend on OnCreateView having
 * filled them first.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using SolteLio.Applications.SafeZoneApp.Screens.Main;

using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SafeZoneApp.UI.Chat;

namespace SafeZoneApp.UI.Alerts
{
    public class AlertFragment : SolteLioFragment<MainViewModel>
    {
        #region Fields
        /// <summary>
        /// Each progress row is a pair: a main icon that shows the state, and a tick icon that is
        /// hidden before and during processing and shows a tick or a cross afterwards.
        /// </summary>
        private ImageView _ackIcon;
        private ImageView _ackTickIcon;
        private View _callButton;
        private TextView _callButtonLabel;
        /// <summary>
        /// There are two alternative call layouts: the plain call cell and the call-with-chat cell.
        /// The IsAlertChatButtonVisible bindings give them opposite visibility, so only one is on
        /// screen at a time.
        /// </summary>
        private View _callButtonView;
        private View _callButtonWithChatView;
        private View _callWithChatButton;
        private TextView _callWithChatButtonLabel;
        private View _cancelButton;
        private View _chatButton;
        private View _emergencyCallButton;
        private TextView _emergencyCallButtonLabel;
        private TextView _locationDescriptionLabel;
        private ImageView _locationIcon;
        private View _locationLabelMargin;
        private ImageView _locationTickIcon;
        private TextView _locationTitleLabel;
        private ImageView _sendingIcon;
        private ImageView _sendingTickIcon;
        private TextView _statusLabel;
        /// <summary>
        /// Set once the user confirms cancelling, and never cleared in this class. It is read by
        /// the condition lambdas passed to the call-button and emergency-button text bindings.
        /// </summary>
        private bool _suppressCallButtons;
        #endregion
        #region Properties
        /// <summary>
        /// False until EnableButtons runs. The button-enable bindings AND it with the view-model
        /// flag, so a binding that fires before EnableButtons leaves its button disabled.
        /// </summary>
        private bool ButtonsEnabled { get; set; }
        /// <summary>
        /// Resolved again on every access rather than being cached in a field.
        /// </summary>
        private IDevicePermissionsService DevicePermissionsService => Resolve<IDevicePermissionsService>();
        #endregion
        #region Methods
        /// <summary>
        /// Sets ButtonsEnabled and then pushes the current view-model flags straight onto the
        /// buttons. This is needed because bindings evaluated while ButtonsEnabled was false left
        /// their buttons disabled.
        /// </summary>
        private void EnableButtons()
        {
            ButtonsEnabled = true;

            _callButtonLabel.Enabled = ViewModel.IsAlertCallButtonEnabled;
            _callButton.Enabled = ViewModel.IsAlertCallButtonEnabled;
            _callWithChatButton.Enabled = ViewModel.IsAlertCallButtonEnabled;
            _chatButton.Enabled = ViewModel.IsAlertChatButtonEnabled;
            _cancelButton.Enabled = ViewModel.IsAlertCancelButtonEnabled;
            _emergencyCallButton.Enabled = ViewModel.IsAlertEmergencyCallButtonEnabled;

            // Re-applies all three row states from the view model. For a row in the Process state
            // this reloads its animation drawable and starts it again, for example after a resume.
            UpdateGettingLocationIcon(ViewModel.AlertGettingLocationIconState);
            UpdateSendingLocationIconState(ViewModel.AlertSendingLocationIconState);
            UpdateAwaitingAcknowledgementIconState(ViewModel.AlertAwaitingAcknowledgementIconState);
        }

        /// <summary>
        /// Asks for phone-call permission first. The view model is told about the press only when
        /// the result is Granted; any other result ends the handler silently.
        /// </summary>
        private async void OnAlertCallButtonPressed()
        {
            var requestResult = await DevicePermissionsService.RequestPhoneCallPermissionAsync();
            if (requestResult == DevicePermissionRequestResult.Granted)
                ViewModel.OnAlertCallButtonPressed();
        }

        /// <summary>
        /// Asks the user to confirm with a Yes/No dialog themed with the AlertView style. Nothing
        /// reaches the view model unless Yes is chosen.
        /// </summary>
        private void OnAlertCancelButtonPressed()
        {
            var builder = new AlertDialog.Builder(new ContextThemeWrapper(Activity, Resource.Style.AlertView));
            builder.SetTitle(Resources.GetString(Resource.String.AlertDialog_CancelAlert_Title));
            builder.SetMessage(Resources.GetString(Resource.String.AlertDialog_CancelAlert_Message));
            builder.SetPositiveButton(Resources.GetString(Resource.String.Yes), (_, __) =>
            {
                // Set before the view-model call, so any call-button text change raised while the
                // alert is cancelled already meets the suppression condition.
                _suppressCallButtons = true;
                ViewModel.OnAlertCancelButtonPressed();
            });
            // No does nothing beyond the dialog's default dismissal, and the alert keeps running.
            builder.SetNegativeButton(Resources.GetString(Resource.String.No), (_, __) =>
            { });

            var dialog = builder.Create();
            dialog.OwnerActivity = Activity;
            dialog.Show();
        }

        /// <summary>
        /// Notifies the view model first, then opens ChatActivity on top of the current activity.
        /// </summary>
        private void OnAlertChatButtonPressed()
        {
            ViewModel.OnAlertChatButtonPressed();
            TransitionToChat();
        }

        protected override void OnBind()
        {
            // The call label text appears in both call layouts, so each label gets its own
            // binding. Each one carries the suppression condition.
            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertCallButtonText),
                x => x.AlertCallButtonText,
                () => !_suppressCallButtons,
                x => _callButtonLabel.Text = x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertCallButtonText),
                x => x.AlertCallButtonText,
                () => !_suppressCallButtons,
                x => _callWithChatButtonLabel.Text = x);

            // These label bindings apply IsAlertCallButtonEnabled directly without ButtonsEnabled.
            // Only the button bindings further down are gated by it.
            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertCallButtonEnabled),
                x => x.IsAlertCallButtonEnabled,
                x => _callButtonLabel.Enabled = x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertCallButtonEnabled),
                x => x.IsAlertCallButtonEnabled,
                x => _callWithChatButtonLabel.Enabled = x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertEmergencyCallButtonText),
                x => x.AlertEmergencyCallButtonText,
                () => !_suppressCallButtons,
                x => _emergencyCallButtonLabel.Text = x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertProgressLabelText),
                x => x.AlertProgressLabelText,
                x => _statusLabel.Text = x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertLocationLabelText),
                x => x.AlertLocationLabelText,
                x => _locationDescriptionLabel.Text = x);

            // The two visibility bindings are mirror images. With IsAlertChatButtonVisible true,
            // the plain call cell becomes Gone and the call-with-chat cell becomes Visible; with
            // false, the reverse.
            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertChatButtonVisible),
                x => x.IsAlertChatButtonVisible,
                x => _callButtonView.Visibility = x ? ViewStates.Gone : ViewStates.Visible);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertChatButtonVisible),
                x => x.IsAlertChatButtonVisible,
                x => _callButtonWithChatView.Visibility = x ? ViewStates.Visible : ViewStates.Gone);

            // `&` on two bools is a logical AND. For example, ButtonsEnabled false with x true
            // yields false, so the button stays disabled until EnableButtons overrides it.
            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertCallButtonEnabled),
                x => x.IsAlertCallButtonEnabled,
                x => _callButton.Enabled = ButtonsEnabled & x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertCallButtonEnabled),
                x => x.IsAlertCallButtonEnabled,
                x => _callWithChatButton.Enabled = ButtonsEnabled & x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertChatButtonEnabled),
                x => x.IsAlertChatButtonEnabled,
                x => _chatButton.Enabled = ButtonsEnabled & x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertEmergencyCallButtonEnabled),
                x => x.IsAlertEmergencyCallButtonEnabled,
                x => _emergencyCallButton.Enabled = ButtonsEnabled & x);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.IsAlertCancelButtonEnabled),
                x => x.IsAlertCancelButtonEnabled,
                x => _cancelButton.Enabled = ButtonsEnabled & x);

            // Swaps the location title and description labels against a spacer view; see
            // UpdateLocationLabelVisibility.
            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertLocationLabelVisible),
                x => x.AlertLocationLabelVisible,
                UpdateLocationLabelVisibility);

            // Each row's state binding goes through the same Update method that EnableButtons
            // calls, so both paths render states identically.
            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertGettingLocationIconState),
                x => x.AlertGettingLocationIconState,
                UpdateGettingLocationIcon);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertSendingLocationIconState),
                x => x.AlertSendingLocationIconState,
                UpdateSendingLocationIconState);

            UIHelper.Bind(
                ViewModel,
                x => nameof(x.AlertAwaitingAcknowledgementIconState),
                x => x.AlertAwaitingAcknowledgementIconState,
                UpdateAwaitingAcknowledgementIconState);

            // Each subscription passes both an attach and a detach action for the Click event,
            // together with the handler to use.
            UIHelper.Subscribe(
                x => _cancelButton.Click += x,
                x => _cancelButton.Click -= x,
                (_, __) => OnAlertCancelButtonPressed());

            UIHelper.Subscribe(
                x => _callButton.Click += x,
                x => _callButton.Click -= x,
                (_, __) => OnAlertCallButtonPressed());

            // The call button in the call-with-chat layout shares the plain call button's handler,
            // including its permission request.
            UIHelper.Subscribe(
                x => _callWithChatButton.Click += x,
                x => _callWithChatButton.Click -= x,
                (_, __) => OnAlertCallButtonPressed());

            UIHelper.Subscribe(
                x => _chatButton.Click += x,
                x => _chatButton.Click -= x,
                (_, __) => OnAlertChatButtonPressed());

            UIHelper.Subscribe(
                x => _emergencyCallButton.Click += x,
                x => _emergencyCallButton.Click -= x,
                (_, __) => OnEmergencyAlertCallButtonPressed());
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout is inflated without a parent, so it is not attached to the container
            // here; the returned view is handed back to the fragment machinery.
            var view = inflater.Inflate(Resource.Layout.MainFragment_Alert, null);

            _statusLabel = view.FindViewById<TextView>(Resource.Id.StatusLabel);
            _locationIcon = view.FindViewById<ImageView>(Resource.Id.LocationIcon);
            _locationTickIcon = view.FindViewById<ImageView>(Resource.Id.LocationTickIcon);
            _sendingIcon = view.FindViewById<ImageView>(Resource.Id.SendingIcon);
            _sendingTickIcon = view.FindViewById<ImageView>(Resource.Id.SendingTickIcon);
            _ackIcon = view.FindViewById<ImageView>(Resource.Id.AckIcon);
            _ackTickIcon = view.FindViewById<ImageView>(Resource.Id.AckTickIcon);
            _cancelButton = view.FindViewById(Resource.Id.cancelButton);
            _callButtonView = view.FindViewById(Resource.Id.callButton);
            _callButton = view.FindViewById(Resource.Id.callButtonButton);
            // Each button layout reuses the id textView1 for its label. The lookup starts from the
            // specific container so that each field gets the label inside its own button rather
            // than the first match in the whole view.
            _callButtonLabel = _callButtonView.FindViewById<TextView>(Resource.Id.textView1);
            _callButtonWithChatView = view.FindViewById(Resource.Id.callWithChatButtonCell);
            _callWithChatButton = view.FindViewById(Resource.Id.callWithChatButtonButton);
            _callWithChatButtonLabel = _callButtonWithChatView.FindViewById<TextView>(Resource.Id.textView1);
            _chatButton = view.FindViewById(Resource.Id.chatButton);
            _emergencyCallButton = view.FindViewById(Resource.Id.emergencyCallButton);
            _emergencyCallButtonLabel = _emergencyCallButton.FindViewById<TextView>(Resource.Id.textView1);
            _locationTitleLabel = view.FindViewById<TextView>(Resource.Id.LocationTitleLabel);
            _locationDescriptionLabel = view.FindViewById<TextView>(Resource.Id.LocationLocationLabel);
            _locationLabelMargin = view.FindViewById(Resource.Id.LocationLabelMargin);

            // Enables the buttons one second after the view is created. The continuation checks
            // IsAlive first so that it does not touch views of a fragment that is no longer alive.
            TaskEx.Delay(ButtonsEnabledDelay)
                .ContinueOnContext(task =>
                {
                    if (!IsAlive) return;
                    EnableButtons();
                });

            return view;
        }

        /// <summary>
        /// Follows the same permission-gated pattern as the call button, but forwards to the
        /// emergency-call action on the view model.
        /// </summary>
        private async void OnEmergencyAlertCallButtonPressed()
        {
            var requestResult = await DevicePermissionsService.RequestPhoneCallPermissionAsync();
            if (requestResult == DevicePermissionRequestResult.Granted)
                ViewModel.OnAlertEmergencyCallButtonPressed();
        }

        /// <summary>
        /// Enables the buttons directly on every resume, independently of the delayed call
        /// scheduled in OnCreateView. Whichever of the two runs later simply applies the same state
        /// again.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            EnableButtons();
        }

        /// <summary>
        /// Starts ChatActivity with an explicit intent built from the hosting activity.
        /// </summary>
        private void TransitionToChat()
        {
            var intent = new Intent(Activity, typeof(ChatActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Maps a state onto the acknowledgement row. BeforeProcess shows ack_off with the tick
        /// hidden; Process shows the animation with the tick hidden; PartDoneSuccess shows ack_off
        /// with a tick; PartDoneFail shows ack_off_failed with a tick; TotalDone shows
        /// ack_off_not_found with a cross. Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateAwaitingAcknowledgementIconState(AlertProgressIconState state)
        {
            switch (state)
            {
                case AlertProgressIconState.BeforeProcess:
                    _ackIcon.SetImageResource(Resource.Drawable.ack_off);
                    _ackTickIcon.Visibility = ViewStates.Invisible;
                    break;

                case AlertProgressIconState.Process:
                    _ackIcon.SetImageResource(Resource.Drawable.ack_animation);

                    // An AnimationDrawable does not run until Start is called. The type check only
                    // starts it when the resource actually produced an animation.
                    if (_ackIcon.Drawable is AnimationDrawable animation)
                        animation.Start();

                    _ackTickIcon.Visibility = ViewStates.Invisible;

                    break;

                // The tick image is set again in each done state because TotalDone replaces it
                // with a cross, so a later state must restore the tick.
                case AlertProgressIconState.PartDoneSuccess:
                    _ackIcon.SetImageResource(Resource.Drawable.ack_off);
                    _ackTickIcon.SetImageResource(Resource.Drawable.progress_tick_enabled);
                    _ackTickIcon.Visibility = ViewStates.Visible;
                    break;

                case AlertProgressIconState.PartDoneFail:
                    _ackIcon.SetImageResource(Resource.Drawable.ack_off_failed);
                    _ackTickIcon.SetImageResource(Resource.Drawable.progress_tick_enabled);
                    _ackTickIcon.Visibility = ViewStates.Visible;
                    break;

                case AlertProgressIconState.TotalDone:
                    _ackIcon.SetImageResource(Resource.Drawable.ack_off_not_found);
                    _ackTickIcon.SetImageResource(Resource.Drawable.cross_enabled_2);
                    _ackTickIcon.Visibility = ViewStates.Visible;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// Uses the same state-to-image mapping as the acknowledgement row, applied to the location
        /// icons with location_* drawables.
        /// </summary>
        public void UpdateGettingLocationIcon(AlertProgressIconState state)
        {
            switch (state)
            {
                case AlertProgressIconState.BeforeProcess:
                    _locationIcon.SetImageResource(Resource.Drawable.location_off);
                    _locationTickIcon.Visibility = ViewStates.Invisible;
                    break;

                case AlertProgressIconState.Process:
                    _locationIcon.SetImageResource(Resource.Drawable.location_animation);

                    // The location animation is started explicitly for the same reason as in the
                    // acknowledgement row.
                    if (_locationIcon.Drawable is AnimationDrawable animation)
                        animation.Start();

                    _locationTickIcon.Visibility = ViewStates.Invisible;

                    break;

                case AlertProgressIconState.PartDoneSuccess:
                    _locationIcon.SetImageResource(Resource.Drawable.location_off);
                    _locationTickIcon.SetImageResource(Resource.Drawable.progress_tick_enabled);
                    _locationTickIcon.Visibility = ViewStates.Visible;
                    break;

                case AlertProgressIconState.PartDoneFail:
                    _locationIcon.SetImageResource(Resource.Drawable.location_off_failed);
                    _locationTickIcon.SetImageResource(Resource.Drawable.progress_tick_enabled);
                    _locationTickIcon.Visibility = ViewStates.Visible;
                    break;

                case AlertProgressIconState.TotalDone:
                    _locationIcon.SetImageResource(Resource.Drawable.location_off_not_found);
                    _locationTickIcon.SetImageResource(Resource.Drawable.cross_enabled_2);
                    _locationTickIcon.Visibility = ViewStates.Visible;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// The spacer and the labels are shown inversely. For example, visible=false shows the
        /// margin and makes the title and description Gone, while visible=true hides the margin and
        /// shows both labels.
        /// </summary>
        private void UpdateLocationLabelVisibility(bool visible)
        {
            _locationLabelMargin.Visibility = visible ? ViewStates.Gone : ViewStates.Visible;
            _locationTitleLabel.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            _locationDescriptionLabel.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Uses the same state-to-image mapping as the other two rows, applied to the sending icons
        /// with sending_* drawables.
        /// </summary>
        public void UpdateSendingLocationIconState(AlertProgressIconState state)
        {
            switch (state)
            {
                case AlertProgressIconState.BeforeProcess:
                    _sendingIcon.SetImageResource(Resource.Drawable.sending_off);
                    _sendingTickIcon.Visibility = ViewStates.Invisible;
                    break;

                case AlertProgressIconState.Process:
                    _sendingIcon.SetImageResource(Resource.Drawable.sending_animation);

                    // The sending animation only runs once Start is called on the loaded
                    // AnimationDrawable.
                    if (_sendingIcon.Drawable is AnimationDrawable animation)
                        animation.Start();

                    _sendingTickIcon.Visibility = ViewStates.Invisible;

                    break;

                case AlertProgressIconState.PartDoneSuccess:
                    _sendingIcon.SetImageResource(Resource.Drawable.sending_off);
                    _sendingTickIcon.SetImageResource(Resource.Drawable.progress_tick_enabled);
                    _sendingTickIcon.Visibility = ViewStates.Visible;
                    break;

                case AlertProgressIconState.PartDoneFail:
                    _sendingIcon.SetImageResource(Resource.Drawable.sending_off_failed);
                    _sendingTickIcon.SetImageResource(Resource.Drawable.progress_tick_enabled);
                    _sendingTickIcon.Visibility = ViewStates.Visible;
                    break;

                case AlertProgressIconState.TotalDone:
                    _sendingIcon.SetImageResource(Resource.Drawable.sending_off_not_found);
                    _sendingTickIcon.SetImageResource(Resource.Drawable.cross_enabled_2);
                    _sendingTickIcon.Visibility = ViewStates.Visible;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }
        #endregion

        /// <summary>
        /// The one-second wait used by OnCreateView before EnableButtons is first called.
        /// </summary>
        private static readonly TimeSpan ButtonsEnabledDelay = TimeSpan.FromSeconds(1);
    }
}
