/*
 * Runs the app's main screen: the check-in button, a check-in timer panel with a note, time
 * pickers and an incapacity-detection switch, a slot that holds one of four alert fragments, a
 * navigation drawer and shortcut buttons. OnCreate inflates the layout, finds views and either
 * restores the MainViewModel or adds the drawer fragment, and OnBind wires view-model properties
 * to views and view events back to the view model. Alert fragments are swapped only while
 * _okToCommit is true; it is cleared in OnSaveInstanceState and set again in OnResume. The timer
 * panel converts between an expiry time and countdown or time-of-day picker values, and sign-out
 * waits for the sign-in service before it returns to the welcome screen.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using SolteLio;
using SolteLio.Applications;
using SolteLio.Applications.Map;
using SolteLio.Applications.SafeZone.Renderings;
using SolteLio.Applications.SafeZoneApp.Indoor;
using SolteLio.Applications.SafeZoneApp.Screens.Main;
using SolteLio.Applications.SafeZoneApp.Screens.Tips;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Beacons.Indoor.Android;
using SolteLio.Devices;
using SolteLio.Drawing;
using SolteLio.Geo;
using SolteLio.Messaging;
using SolteLio.Reactive;
using SolteLio.Reactive.Collections;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.Android;
using SolteLio.Widget;
using Google.Android.Material.Button;
using HuaweiVerifier;
using SafeZoneApp.UI.Alerts;
using SafeZoneApp.UI.Buses;
using SafeZoneApp.UI.Information;
using SafeZoneApp.UI.Map;
using SafeZoneApp.UI.Tips;
using SafeZoneApp.UI.WellBeing;
using SafeZoneApp.UI.Welcome;
using Syravo.Core;
using ActionBarDrawerToggle = AndroidX.AppCompat.App.ActionBarDrawerToggle;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace SafeZoneApp.UI.Main
{
    [Activity(
        Label = "SafeZone",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustPan,
        LaunchMode = LaunchMode.SingleTop
    )]
    public class SafeZoneAppMainActivity :
        SolteLioActivity<MainViewModel>,
        ISignOutDialogCallbacks
    {
        /// <summary>
        /// Fallback countdown, in minutes, shown in the pickers when no configured expiry lies in
        /// the future.
        /// </summary>
        const int DefaultTimerExpiryMinutes = 15;
        /// <summary>
        /// Tag shared by every fragment placed in alert_container, so FindFragmentByTag returns
        /// whichever alert fragment is showing and each transition can compare types against it.
        /// </summary>
        const string AlertFragmentTag = "AlertFragment";
        /// <summary>
        /// Measured height, in pixels, below which the feature panel counts as small and the
        /// wellbeing button's vertical padding is scaled down.
        /// </summary>
        const int MainActivityFeaturePanelHeightSmall = 460;

        /// <summary>
        /// Factor applied to the wellbeing button's top padding on small panels, e.g. 40 px becomes
        /// 36 px.
        /// </summary>
        static readonly decimal WellbeingButtonSmallScreenHeight = 0.9M;

        /// <summary>
        /// Builds the intent used to bring up this screen from other code.
        /// </summary>
        public static Intent CreateIntent(Context context)
        {
            Intent intent = new Intent(context, typeof(SafeZoneAppMainActivity));
            // Sets the action to "main-" followed by the current tick count, so intents created at
            // different ticks carry different actions.
            intent.SetAction(string.Format(CultureInfo.InvariantCulture, "main-{0}", System.Environment.TickCount));
            // With ClearTop and SingleTop, activities above an existing instance are cleared and
            // that instance receives the intent instead of a new one being created; NewTask lets
            // the call come from a non-activity context.
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop | ActivityFlags.NewTask);
            return intent;
        }
    

        /// <summary>
        /// Each of these properties resolves its service again on every access instead of caching
        /// it.
        /// </summary>
        ISignInService SignInService => Resolve<ISignInService>();

        IGooglePlayServicesCheckerI18nService GooglePlayServicesCheckerI18nService => Resolve<IGooglePlayServicesCheckerI18nService>();

        ISafeZoneAppTelemetryService TelemetryService => Resolve<ISafeZoneAppTelemetryService>();

        /// <summary>
        /// Gate for fragment commits: false between OnSaveInstanceState and the next OnResume, when
        /// OnMainAlertViewChanged ignores changes.
        /// </summary>
        bool _okToCommit = true;
        ImageView _bannerView;
        SurfaceView _cameraPreview;

        View _checkInButton;

        ImageView _checkInButtonIcon;

        TextView _checkInButtonLabel;

        View _checkInButtonProgress;

        View _checkInTimerButton;

        TextView _checkInTimerButtonLabel;

        View _checkInTimerConfigurationCancelButton;

        View _checkInTimerConfigurationConfirmButton;

        View _checkInTimerConfigurationPanel;

        View _incapacityDetectionPanel;

        TextView _checkInTimerCountDownLabel;

        View _checkInTimerCountDownPanel;

        /// <summary>
        /// Created in ConfigureDrawer; OnConfigurationChanged, OnPostCreate and
        /// OnOptionsItemSelected all forward to it.
        /// </summary>
        ActionBarDrawerToggle _drawerToggle;

        NumberPicker _hoursCountDownPicker;

        NumberPicker _minutesCountDownPicker;

        ImageView _notePanelArrowIcon1;

        View _notePanelBodyView;

        View _notePanelHeaderView;

        EditText _notePanelNote;

        SwitchCompat _notePanelSaveAsDefaultNoteValue;

        SwitchCompat _incapacityDetectionSwitch;

        MaterialButtonToggleGroup _materialButtonToggleGroup;

        MaterialButton _materialButtonCountdown;

        MaterialButton _materialButtonTimeOfDay;

        TextView _regionTextView;

        View _safeZonePanel;

        TextView _safeZoneTextView;

        View _actionButton1;
        ImageView _actionButton1Icon;
        TextView _actionButton1Label;

        /// <summary>
        /// Only created when saved credentials exist, so OnActivityResult must tolerate it being
        /// null.
        /// </summary>
        GooglePlayServicesChecker _gpsChecker;
        LinearLayout _noteCheckinDirectEntryHoursContainer;
        LinearLayout _noteCheckinHoursPickerContainer;
        TimePicker _noteCheckinTimePicker;
        TextView _noteCheckinAlertDesc;
        TextView _noteCheckinAlertDescWarning;
        LinearLayout _wellbeingContainer;
        MaterialButton _wellbeingMainButton;
        RelativeLayout _mainActivityFeaturePanel;

    

        /// <summary>
        /// Sets the four custom animations for a fragment transaction in enter, exit, pop-enter,
        /// pop-exit order, using the left-side animators going forward and the right-side ones when
        /// popping.
        /// </summary>
        static void SlideFromLeft(AndroidX.Fragment.App.FragmentTransaction transaction)
        {
            transaction.SetCustomAnimations(
                Resource.Animator.alert_fragment_enter_left,
                Resource.Animator.alert_fragment_exit_left,
                Resource.Animator.alert_fragment_enter_right,
                Resource.Animator.alert_fragment_exit_right);
        }

        /// <summary>
        /// Mirror of SlideFromLeft: the right-side animators drive the forward change and the
        /// left-side ones the pop.
        /// </summary>
        static void SlideFromRight(AndroidX.Fragment.App.FragmentTransaction transaction)
        {
            transaction.SetCustomAnimations(
                Resource.Animator.alert_fragment_enter_right,
                Resource.Animator.alert_fragment_exit_right,
                Resource.Animator.alert_fragment_enter_left,
                Resource.Animator.alert_fragment_exit_left);
        }

        /// <summary>
        /// Sets formatters and ranges on both countdown pickers and then fills them from the view
        /// model's configured expiry; it runs each time MaxCheckInTimer changes and each time the
        /// configuration panel's visibility is set.
        /// </summary>
        private void ConfigureCountDownPickers()
        {
            _hoursCountDownPicker.SetFormatter(new CountDownFormatter(GetString(Resource.String.CheckInHoursText)));
            // The cast to int applies before subtracting 1, so a 12-hour maximum gives hour values
            // 0 to 11.
            _hoursCountDownPicker.MaxValue = (int)ViewModel.MaxCheckInTimer.TotalHours - 1;
            _hoursCountDownPicker.MinValue = 0;

            // hack to remove keyboard from number pickers because it is non standard IOS
            Java.Lang.Reflect.Field field = _hoursCountDownPicker.Class.GetDeclaredField("mInputText");
            // The reflected private field is read off the platform NumberPicker; its input filters
            // are replaced with an empty array.
            field.Accessible = true;
            EditText inputText = (EditText)field.Get(_hoursCountDownPicker);
            inputText.SetFilters(new IInputFilter[0]);

            _minutesCountDownPicker.SetFormatter(new CountDownFormatter(GetString(Resource.String.CheckInMinutesText)));
            // Minutes run 0 to 59 whatever the maximum timer length.
            _minutesCountDownPicker.MaxValue = 59;
            _minutesCountDownPicker.MinValue = 0;

            // hack to remove keyboard from number pickers because it is non standard IOS
            Java.Lang.Reflect.Field field1 = _minutesCountDownPicker.Class.GetDeclaredField("mInputText");
            field1.Accessible = true;
            EditText inputText1 = (EditText)field1.Get(_minutesCountDownPicker);
            inputText1.SetFilters(new IInputFilter[0]);

            // Fills the pickers after the ranges are set, so the assigned values fall inside the
            // new bounds.
            SetCheckInExpiryPickerTimes(ViewModel.CheckInTimerConfigurationExpiry);
        }

        /// <summary>
        /// Attaches a DrawerToggle tied to the toolbar as a listener on the drawer layout and turns
        /// on the home button so the toolbar icon opens the drawer; it needs SetToolbar to have run
        /// first so SupportActionBar exists.
        /// </summary>
        private void ConfigureDrawer()
        {
            var drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _drawerToggle = new DrawerToggle(this, drawerLayout, Toolbar);
            drawerLayout.AddDrawerListener(_drawerToggle);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
        }

        /// <summary>
        /// Caches every view used later; it must run after SetContentView and before OnBind, since
        /// all other methods use these fields without null checks.
        /// </summary>
        private void FindViews()
        {
            _safeZonePanel = FindViewById(Resource.Id.safe_zone_panel);
            _safeZoneTextView = FindViewById<TextView>(Resource.Id.safe_zone_textview);
            _regionTextView = FindViewById<TextView>(Resource.Id.region_textview);
            _bannerView = FindViewById<ImageView>(Resource.Id.banner_view);

            _checkInButton = FindViewById(Resource.Id.check_in_button);
            // Icon, progress spinner and label are looked up inside the check-in button, so the
            // same ids can repeat in other buttons.
            _checkInButtonIcon = _checkInButton.FindViewById<ImageView>(Resource.Id.icon);
            _checkInButtonProgress = _checkInButton.FindViewById(Resource.Id.button_progress);
            _checkInButtonLabel = _checkInButton.FindViewById<TextView>(Resource.Id.label);

            _checkInTimerButton = FindViewById(Resource.Id.check_in_timer_button);
            _checkInTimerButtonLabel = _checkInTimerButton.FindViewById<TextView>(Resource.Id.label);

            _checkInTimerCountDownPanel = FindViewById(Resource.Id.check_in_timer_countdown_panel);
            _checkInTimerCountDownLabel = _checkInTimerCountDownPanel.FindViewById<TextView>(Resource.Id.label);

            _checkInTimerConfigurationPanel = FindViewById(Resource.Id.check_in_timer_configuration_panel);
            // Giving the panel a click listener, even a null one, makes it clickable, so taps on
            // the panel are taken by the panel itself.
            _checkInTimerConfigurationPanel.SetOnClickListener(null);
            _checkInTimerConfigurationConfirmButton = _checkInTimerConfigurationPanel.FindViewById(Resource.Id.check_in_timer_configuration_confirm_button);
            _checkInTimerConfigurationCancelButton = _checkInTimerConfigurationPanel.FindViewById(Resource.Id.check_in_timer_configuration_cancel_button);
            _hoursCountDownPicker = FindViewById<NumberPicker>(Resource.Id.countdown_hours_picker);
            _minutesCountDownPicker = FindViewById<NumberPicker>(Resource.Id.countdown_minutes_picker);
            // Turning off saved state keeps the pickers from restoring their own values;
            // SetCheckInExpiryPickerTimes sets them instead.
            _hoursCountDownPicker.SaveFromParentEnabled = false;
            _hoursCountDownPicker.SaveEnabled = false;
            _minutesCountDownPicker.SaveFromParentEnabled = false;
            _minutesCountDownPicker.SaveEnabled = false;

            _cameraPreview = FindViewById<SurfaceView>(Resource.Id.camera_preview);
            _actionButton1 = FindViewById(Resource.Id.action_button_1);
            _actionButton1Icon = FindViewById<ImageView>(Resource.Id.action_button_1_icon);
            _actionButton1Label = _actionButton1.FindViewById<TextView>(Resource.Id.label);

            _notePanelHeaderView = FindViewById<View>(Resource.Id.check_in_timer_note_header);
            _notePanelBodyView = FindViewById<View>(Resource.Id.check_in_timer_note_body);
            _notePanelNote = FindViewById<EditText>(Resource.Id.check_in_timer_note_note);
            _notePanelArrowIcon1 = FindViewById<ImageView>(Resource.Id.check_in_timer_note_arrow_icon);
            _notePanelSaveAsDefaultNoteValue = FindViewById<SwitchCompat>(Resource.Id.check_in_timer_note_body_switch);
            _noteCheckinHoursPickerContainer = FindViewById<LinearLayout>(Resource.Id.check_in_timer_note_hours_picker_container);
            _noteCheckinDirectEntryHoursContainer = FindViewById<LinearLayout>(Resource.Id.check_in_timer_note_direct_entry_picker_container);
            _noteCheckinTimePicker = FindViewById<TimePicker>(Resource.Id.check_in_timer_note_direct_entry_time_picker);
            _noteCheckinAlertDesc = FindViewById<TextView>(Resource.Id.check_in_timer_note_label_description);
            _noteCheckinAlertDescWarning = FindViewById<TextView>(Resource.Id.check_in_timer_note_label_description_2);
            _incapacityDetectionSwitch = FindViewById<SwitchCompat>(Resource.Id.incapacity_detection_switch);
            _incapacityDetectionPanel = FindViewById(Resource.Id.incapacity_detection_panel);
            _materialButtonToggleGroup = FindViewById<MaterialButtonToggleGroup>(Resource.Id.check_in_timer_note_view_value_selector);
            _materialButtonCountdown = FindViewById<MaterialButton>(Resource.Id.note_view_value_selector_countdown);
            _materialButtonTimeOfDay = FindViewById<MaterialButton>(Resource.Id.note_view_value_selector_timeofday);
            _wellbeingContainer = FindViewById<LinearLayout>(Resource.Id.button_panel_wellbeing_container);
            _wellbeingMainButton = FindViewById<MaterialButton>(Resource.Id.button_panel_wellbeing);
            _mainActivityFeaturePanel = FindViewById<RelativeLayout>(Resource.Id.layout_feature_panel);
    
        }

        /// <summary>
        /// Closes the soft keyboard using the note header's window token; it is called before
        /// confirming, cancelling or collapsing the note so the keyboard doesn't stay over the
        /// panel.
        /// </summary>
        private void HideInput()
        {
            var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)GetSystemService(InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(_notePanelHeaderView.WindowToken, 0);
        }

        /// <summary>
        /// Back sends the whole task to the background instead of finishing this activity, so the
        /// main screen stays alive.
        /// </summary>
        public override void OnBackPressed()
        {
            MoveTaskToBack(false);
        }

        /// <summary>
        /// Sets up every binding from view-model properties to views and every subscription from
        /// view events to the view model.
        /// </summary>
        protected override void OnBind()
        {
            UIHelper.Bind(ViewModel, x => x.WhitelabelBannerImage, x =>
                    _bannerView.SetImageDrawable(x.GetDrawable()));

            // Progress spinner and icon share one state test with opposite results, so exactly one
            // of them shows: spinner while checking in or out, icon otherwise.
            UIHelper.Bind(ViewModel, x => x.CheckInButtonState, x =>
                    _checkInButtonProgress.Visibility = (x == CheckInButtonState.CheckingIn || x == CheckInButtonState.CheckingOut) ? ViewStates.Visible : ViewStates.Gone
            );

            UIHelper.Bind(ViewModel, x => x.CheckInButtonState, x =>
                    _checkInButtonIcon.Visibility = (x == CheckInButtonState.CheckingIn || x == CheckInButtonState.CheckingOut) ? ViewStates.Gone : ViewStates.Visible
            );

            UIHelper.Bind(ViewModel, x => x.CheckInButtonImage, x =>
                    _checkInButtonIcon.SetImageDrawable(x.GetDrawable()));

            UIHelper.Bind(ViewModel, x => x.CheckInButtonText, x =>
                    _checkInButtonLabel.Text = x);

            UIHelper.Bind(ViewModel, x => x.CheckInButtonTextColor, x =>
                    _checkInButtonLabel.SetTextColor(x.GetColor()));

            UIHelper.Bind(ViewModel, x => x.IsCheckInButtonEnabled, x =>
                    _checkInButton.Enabled = x);

            UIHelper.Bind(ViewModel, x => x.ActionButton1Icon, x =>
                    _actionButton1Icon.SetImageDrawable(x.GetDrawable()));

            UIHelper.Bind(ViewModel, x => x.ActionButton1Text, x =>
                    _actionButton1Label.Text = x);

            UIHelper.Bind(ViewModel, x => x.ActionButton1TextColor, x =>
                    _actionButton1Label.SetTextColor(x.GetColor()));

            UIHelper.Bind(ViewModel, x => x.SafeZoneNameLabelText, x =>
                    _safeZoneTextView.Text = x);

            UIHelper.Bind(ViewModel, x => x.SafeZoneNameLabelAccessibleText, x =>
                    _safeZoneTextView.ContentDescription = x);

            UIHelper.Bind(ViewModel, x => x.SafeZoneNameViewBackgroundColor, x =>
                    _safeZonePanel.SetBackgroundColor(x.GetColor()));

            UIHelper.Bind(ViewModel, x => x.RegionNameLabelText, x =>
                    _regionTextView.Text = x);

            // Each change of the alert view kind swaps the fragment in alert_container through
            // OnMainAlertViewChanged.
            UIHelper.Bind(ViewModel, x => x.MainAlertView, OnMainAlertViewChanged);

            UIHelper.Bind(ViewModel, x => x.CheckInTimerButtonText, x =>
                _checkInTimerButtonLabel.Text = x);

            UIHelper.Bind(ViewModel, x => x.CheckInTimerCountDownText, x =>
                _checkInTimerCountDownLabel.Text = x);

            // Showing or hiding the configuration panel also rebuilds the pickers from the current
            // expiry, collapses or shows the note body without animation and refreshes the
            // incapacity options.
            UIHelper.Bind(ViewModel, x => x.CheckInTimerConfigurationVisible, SetCheckInTimerConfigurationPanelVisibility);

            UIHelper.Bind(ViewModel, x => x.CheckInTimerConfigurationExpiry, SetCheckInExpiryPickerTimes);

            UIHelper.Bind(ViewModel, x => x.CheckInTimerLabelDescriptionWarningText, x =>
                _noteCheckinAlertDescWarning.Text = x);

            // Changes coming from the view model animate the arrow; the unanimated path is used
            // only when the configuration panel opens.
            UIHelper.Bind(ViewModel, x => x.IsNotePanelExpanded, x => UpdateNotePanelVisibility(true));

            // Only trigger visible state when updated from the view model
            UIHelper.Bind(ViewModel, x => x.CheckInTimerNoteCollapseImage, x =>
                _notePanelArrowIcon1.SetImageDrawable(x.GetDrawable()));

            // The note switch is two-way: this binding pushes the view-model value to the switch,
            // and the CheckedChange handler below writes user changes back.
            UIHelper.Bind(ViewModel, x => x.IsSaveCheckInTimerUserNoteChecked, x => _notePanelSaveAsDefaultNoteValue.Checked = x);

            // Chooses between the countdown pickers and the time-of-day picker; the toggle buttons
            // below set the same property, which then updates the controls through this binding.
            UIHelper.Bind(ViewModel, x => x.IsDirectTimeInputSelected, SetNoteCheckinControlsVisibility);
            UIHelper.Bind(ViewModel, x => x.MaxCheckInTimer, _ => ConfigureCountDownPickers());

            // The safe zone panel and the countdown panel replace each other in the same spot
            // depending on the information panel kind.
            UIHelper.Bind(ViewModel, x => x.InformationPanelView, SetTimePanelVisibility);

            UIHelper.Subscribe(ev => _materialButtonCountdown.Click += ev, ev => _materialButtonCountdown.Click -= ev, (_, __) => ViewModel.IsDirectTimeInputSelected = false);
            UIHelper.Subscribe(ev => _materialButtonTimeOfDay.Click += ev, ev => _materialButtonTimeOfDay.Click -= ev, (_, __) => ViewModel.IsDirectTimeInputSelected = true);

            UIHelper.Subscribe(ev => _safeZonePanel.Click += ev, ev => _safeZonePanel.Click -= ev, (_, __) => ViewModel.OnInformationButtonPressed());
            UIHelper.Subscribe(ev => _checkInButton.Click += ev, ev => _checkInButton.Click -= ev, (_, __) => OnCheckInButtonPressed());
            UIHelper.Subscribe(ev => _actionButton1.Click += ev, ev => _actionButton1.Click -= ev, (_, __) => OnActionButton1Pressed());
            UIHelper.Subscribe(ev => _checkInTimerButton.Click += ev, ev => _checkInTimerButton.Click -= ev, (_, __) => OnCheckInTimerButtonPressed());
            UIHelper.Subscribe(ev => _checkInTimerCountDownPanel.Click += ev, ev => _checkInTimerCountDownPanel.Click -= ev, (_, __) => OnCheckInTimerButtonPressed());
            UIHelper.Subscribe(ev => _checkInTimerConfigurationCancelButton.Click += ev, ev => _checkInTimerConfigurationCancelButton.Click -= ev, (_, __) => OnCheckInTimerConfigurationCancelPressed());
            UIHelper.Subscribe(ev => _checkInTimerConfigurationConfirmButton.Click += ev, ev => _checkInTimerConfigurationConfirmButton.Click -= ev, (_, __) => OnCheckInTimerConfigurationConfirmPressed());
            UIHelper.Subscribe(ev => _notePanelHeaderView.Click += ev, ev => _notePanelHeaderView.Click -= ev, (_, __) => OnCheckInTimerNoteExpanderPressed());

            UIHelper.Bind(ViewModel, x => x.IncapacityDetectionEnabled, _ => UpdateIncapacityDetectionOptions());

            // The note text only flows from the view model to the edit box here; the typed text is
            // copied back when the configuration is confirmed.
            UIHelper.Bind(ViewModel, x => x.CheckInTimerUserNoteText, x => _notePanelNote.SetText(x));
            UIHelper.Subscribe<CompoundButton.CheckedChangeEventArgs>(ev => _notePanelSaveAsDefaultNoteValue.CheckedChange += ev,
                ev => _notePanelSaveAsDefaultNoteValue.CheckedChange -= ev,
                (sender, args) => ViewModel.IsSaveCheckInTimerUserNoteChecked = args.IsChecked
            );

            // Writing IncapacityDetectionEnabled fires the binding that calls
            // UpdateIncapacityDetectionOptions, which sets the switch to the value it already
            // holds.
            UIHelper.Subscribe<CompoundButton.CheckedChangeEventArgs>(ev => _incapacityDetectionSwitch.CheckedChange += ev,
                ev => _incapacityDetectionSwitch.CheckedChange -= ev,
                (sender, args) => ViewModel.IncapacityDetectionEnabled = args.IsChecked
            );

            ViewModel.OnNavigate<InformationSelected>(OnInformationSelected);

            UIHelper.Bind(ViewModel, x => x.IsWellbeingFeatureEnabled, x => _wellbeingContainer.Visibility = x ? ViewStates.Visible : ViewStates.Gone);
            ViewModel.OnNavigate<WellBeingSelected>(OnWellBeingSelected);

            // The time picker's listener limits picked times to the view model's maximum timer
            // length.
            _noteCheckinTimePicker.SetOnTimeChangedListener(new OnTimeChangedListener(ViewModel));
            
            UIHelper.Subscribe(ev => _wellbeingMainButton.Click += ev,
                ev => _wellbeingMainButton.Click -= ev,
                (_, __) => OnWellBeingAssistanceSelected());

            // With wellbeing enabled the safe zone panel is anchored to the parent's top,
            // otherwise centred vertically; the countdown panel below gets the same rule.
            UIHelper.Bind(ViewModel, x => x.IsWellbeingFeatureEnabled, x =>
                ((RelativeLayout.LayoutParams)((RelativeLayout)_safeZonePanel).LayoutParameters).AddRule(x ? LayoutRules.AlignParentTop : LayoutRules.CenterVertical)
            );

            UIHelper.Bind(ViewModel, x => x.IsWellbeingFeatureEnabled, x =>
                ((RelativeLayout.LayoutParams)((RelativeLayout)_checkInTimerCountDownPanel).LayoutParameters).AddRule(x ? LayoutRules.AlignParentTop : LayoutRules.CenterVertical)
            );


            // Registered here and not removed, so it fires on every layout of the feature panel.
            _mainActivityFeaturePanel.LayoutChange += MainActivityFeaturePanel_LayoutChange;
        }

        /// <summary>
        /// While the feature panel measures under 460 px, each layout change multiplies the
        /// wellbeing button's current top padding by 0.9 and uses the result for top and bottom,
        /// keeping left and right; e.g. 40 px top becomes 36 px.
        /// </summary>
        private void MainActivityFeaturePanel_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            if (_mainActivityFeaturePanel.MeasuredHeight < MainActivityFeaturePanelHeightSmall)
            {
                var newPadding = Convert.ToInt32(Convert.ToDecimal(_wellbeingMainButton.PaddingTop) * WellbeingButtonSmallScreenHeight);
                _wellbeingMainButton.SetPadding(_wellbeingMainButton.PaddingLeft, newPadding, _wellbeingMainButton.PaddingRight, newPadding);
            }
        }

        /// <summary>
        /// Shows the incapacity panel only when the view model allows it, and always resyncs the
        /// switch to the view model's value.
        /// </summary>
        private void UpdateIncapacityDetectionOptions()
        {
            _incapacityDetectionPanel.Visibility = ViewModel.ShouldShowIncapacityDetectionOptions() ?
                ViewStates.Visible : ViewStates.Gone;

            _incapacityDetectionSwitch.Checked = ViewModel.IncapacityDetectionEnabled;
        }

        /// <summary>
        /// Argument true means direct time-of-day entry: selects the time-of-day toggle, shows the
        /// time picker, hides the countdown pickers and shows the time-of-day description; false
        /// does the reverse.
        /// </summary>
        private void SetNoteCheckinControlsVisibility(bool isChecked)
        {
            _materialButtonToggleGroup.Check(isChecked ? _materialButtonTimeOfDay.Id : _materialButtonCountdown.Id);
            _noteCheckinDirectEntryHoursContainer.Visibility = isChecked ? ViewStates.Visible : ViewStates.Gone;
            _noteCheckinHoursPickerContainer.Visibility = isChecked ? ViewStates.Gone : ViewStates.Visible;
            _noteCheckinAlertDesc.Text = isChecked ? Resources.GetString(Resource.String.CheckInTimerLabelDescriptionUseTimeOfDay) :
                Resources.GetString(Resource.String.CheckInTimerLabelDescriptionUseCountDown);
        }

        /// <summary>
        /// Only CheckInTimerCountDown shows the countdown panel; every other value shows the safe
        /// zone panel.
        /// </summary>
        private void SetTimePanelVisibility(InformationPanelView view)
        {
            switch (view)
            {
                case InformationPanelView.CheckInTimerCountDown:
                    _safeZonePanel.Visibility = ViewStates.Gone;
                    _checkInTimerCountDownPanel.Visibility = ViewStates.Visible;
                    break;
                default:
                    _safeZonePanel.Visibility = ViewStates.Visible;
                    _checkInTimerCountDownPanel.Visibility = ViewStates.Gone;
                    break;
            }
        }

        /// <summary>
        /// Reads the expiry from the view model, not from the argument; a null or past expiry falls
        /// back to now plus 15 minutes.
        /// </summary>
        private void SetCheckInExpiryPickerTimes(DateTimeOffset? expireTime)
        {
            DateTimeOffset now = Time.UtcNow;
            DateTimeOffset? configuredExpiry = ViewModel.CheckInTimerConfigurationExpiry;
            // A null expiry makes the comparison false, so it also takes the fallback.
            DateTimeOffset expiry = configuredExpiry > now ? configuredExpiry.Value : now.AddMinutes(DefaultTimerExpiryMinutes);
            TimeSpan countDown = expiry.Subtract(now);

            // Rounds a countdown with leftover seconds up to the next whole minute, e.g. 1 h 14
            // min 20 s: TotalMinutes 74.33, ceiling 75, so 1 h 15 min.
            if (countDown.Seconds != 0)
                countDown = TimeSpan.FromSeconds(((int)Math.Ceiling(countDown.TotalMinutes)) * 60);

            // The time picker shows the same rounded moment in local time, so both input modes
            // start at the same expiry.
            DateTimeOffset timeOfDay = now + countDown;
            timeOfDay = timeOfDay.ToLocalTime();

            _noteCheckinTimePicker.Hour = timeOfDay.Hour;
            _noteCheckinTimePicker.Minute = timeOfDay.Minute;

            // Hours uses the TimeSpan's hours component, which drops whole days.
            _hoursCountDownPicker.Value = countDown.Hours;
            _minutesCountDownPicker.Value = countDown.Minutes;
        }

        /// <summary>
        /// Rebuilds the pickers before showing the panel so they reflect the latest expiry and
        /// maximum.
        /// </summary>
        private void SetCheckInTimerConfigurationPanelVisibility(bool visible)
        {
            ConfigureCountDownPickers();
            _checkInTimerConfigurationPanel.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;

            if (visible)
            {
                UpdateNotePanelVisibility(false);
                UpdateIncapacityDetectionOptions();
                // Sends focus events so accessibility services move to the newly shown panel.
                _checkInTimerConfigurationPanel.SendAccessibilityEvent(EventTypes.ViewFocused);
                _checkInTimerConfigurationPanel.SendAccessibilityEvent(EventTypes.ViewAccessibilityFocused);
            }
        }

        private void OnCheckInButtonPressed()
        {
            ViewModel.OnCheckInButtonPressed();
        }

        private void OnCheckInTimerButtonPressed()
        {
            ViewModel.OnCheckInTimerButtonPressed();
        }

        private void OnCheckInTimerConfigurationCancelPressed()
        {
            HideInput();
            ViewModel.OnCheckInTimerConfigurationCancelPressed();
        }

        /// <summary>
        /// Copies the note into the view model and sets a new expiry from whichever input mode is
        /// active before the view model's confirm handler runs, which therefore sees the updated
        /// values.
        /// </summary>
        private void OnCheckInTimerConfigurationConfirmPressed()
        {
            ViewModel.CheckInTimerUserNoteText = _notePanelNote.Text;

            HideInput();

            if (ViewModel.IsDirectTimeInputSelected)
            {
                // The picked time-of-day is turned into an offset from now, and its hour, minute
                // and second parts are handed to ExpiryByLocalTime.
                TimeSpan offset = CalculateOffsetFromSelectedTime(_noteCheckinTimePicker.Hour, _noteCheckinTimePicker.Minute);

                var expiry = ViewModel.ExpiryByLocalTime(offset.Hours, offset.Minutes, offset.Seconds);

                // Rebuilds the expiry with seconds set to zero and the same offset; sub-second
                // parts are dropped too.
                ViewModel.CheckInTimerConfigurationExpiry = new DateTimeOffset(expiry.Year, expiry.Month, expiry.Day, expiry.Hour, expiry.Minute, 0, expiry.Offset);
            }
            else
            {
                // Countdown mode passes the picker hours and minutes with zero seconds.
                ViewModel.CheckInTimerConfigurationExpiry = ViewModel.ExpiryByLocalTime(_hoursCountDownPicker.Value,_minutesCountDownPicker.Value, 0);
            }
            ViewModel.OnCheckInTimerConfigurationConfirmPressed();
        }

        /// <summary>
        /// Offset from now to today's date at the chosen hour and minute, keeping now's seconds; it
        /// is negative when the time is earlier than now. Now keeps its milliseconds and the built
        /// time has none, so now 10:00:15.400 with 11:30 picked gives 01:29:59.600.
        /// </summary>
        static TimeSpan CalculateOffsetFromSelectedTime(int hourOfDay, int minute)
        {
            DateTimeOffset now = Time.Now;
            DateTime selectedTime = new DateTime(now.Year, now.Month, now.Day, hourOfDay, minute, now.Second);
            return selectedTime.Subtract(now.DateTime);
        }

        /// <summary>
        /// Hides the keyboard only when the note is about to collapse, then asks the view model to
        /// toggle; the body and arrow update through the IsNotePanelExpanded binding.
        /// </summary>
        private void OnCheckInTimerNoteExpanderPressed()
        {
            if (ViewModel.IsNotePanelExpanded)
            {
                HideInput();
            }
            ViewModel.OnCheckInTimerNoteExpander(CheckInTimerExpanderAction.ToggleNote);
        }

        /// <summary>
        /// Forwards configuration changes so the drawer toggle can redraw its indicator.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _drawerToggle.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// Sets up the screen; signed-out users go straight to the welcome screen and this activity
        /// finishes.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_main);
            SetToolbar(FindViewById<Toolbar>(Resource.Id.toolbar));
            // Clears the toolbar title; the screen shows its own panels instead.
            SupportActionBar.Title = string.Empty;

            ConfigureDrawer();
            FindViews();

            // A fresh start adds the drawer fragment; after recreation the fragment manager brings
            // back the previous one and only the view model needs restoring.
            if (savedInstanceState == null)
            {
                TransitionToNavigationDrawerFragment();
            }
            else
            {
                ViewModel.Restore(new BundleViewModelState(savedInstanceState));
            }

            if (!SignInService.HasSavedCredentials)
            {
                TransitionToWelcome();
            }
            else
            {
                // The screen is kept on unless the app runs in kiosk mode.
                if (!Resolve<ISafeZoneAppConfigService>().IsKioskMode)
                {
                    Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                }

                // After five seconds, if this activity is still alive, the application is told
                // that non-critical prompts may appear; the continuation runs on the captured
                // context.
                TaskEx.Delay(TimeSpan.FromSeconds(5))
                    .ContinueOnContext((_) =>
                    {
                        if (!IsAlive) return;

                        AndroidSafeZoneAppApplication.Current.AllowNonCriticalPrompts();
                    });

                // Checks that Google Play services are available; its activity results come back
                // through OnActivityResult.
                _gpsChecker = new GooglePlayServicesChecker(
                    Resource.String.google_play_services_request_continue_message, 
                    GooglePlayServicesCheckerI18nService);
                _gpsChecker.EnsureGooglePlayServices(this);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The checker is null when the user was sent to the welcome screen, so the call is
            // skipped then.
            _gpsChecker?.OnActivityResult(this, requestCode, resultCode, data);
        }

        
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_main, menu);
            return true;
        }

        /// <summary>
        /// Opens the information screen when the view model navigates with InformationSelected;
        /// returning true marks the navigation handled.
        /// </summary>
        private bool OnInformationSelected(InformationSelected value)
        {
            Intent intent = new Intent(this, typeof(Information.SafeZoneAppInformationActivity));
            StartActivity(intent);
            return true;
        }

        private bool OnWellBeingSelected(WellBeingSelected value)
        {
            Intent intent = new Intent(this, typeof(WellBeing.SafeZoneAppWellBeingActivity));
            StartActivity(intent);
            return true;
        }

        /// <summary>
        /// Started by the wellbeing main button directly, not through a view-model navigation.
        /// </summary>
        private bool OnWellBeingAssistanceSelected()
        {
            Intent intent = new Intent(this, typeof(WellBeing.WellbeingAssistanceActivity));
            StartActivity(intent);

            return true;
        }

        /// <summary>
        /// Picks the fragment for the current alert view kind; an unknown kind throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void OnMainAlertViewChanged(MainAlertView type)
        {
            // the alert fragment change can occur as the result background work (eg. updating the map)
            // which will create crashes as we attempt to commit the fragment when the activity is about
            // to be backgrounded.
            if (!_okToCommit) return;

            // start alert fragment
            switch (type)
            {
                case MainAlertView.Buttons:
                    TransitionToAlertButtonFragment();
                    break;
                case MainAlertView.Alert:
                    TransitionToAlertFragment();
                    break;
                case MainAlertView.RecommendEmergency:
                    TransitionToRecommendEmergencyFragment();
                    break;
                case MainAlertView.AlertFailed:
                    TransitionToAlertFailedFragment();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

        }

        /// <summary>
        /// The drawer toggle handles the home button first; the map item records telemetry and
        /// opens the map, other items go to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (_drawerToggle.OnOptionsItemSelected(item))
                return true;

            switch (item.ItemId)
            {
                case Resource.Id.menu_item_map:
                    TelemetryService.OnMainMapPressed();
                    // The intent is disposed once StartActivity has been called.
                    using (var intent = Map.MapActivity.CreateIntent(this))
                    {
                        StartActivity(intent);
                    }
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Syncs the drawer indicator with the drawer's open state after any restored state has
        /// been applied.
        /// </summary>
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            _drawerToggle.SyncState();
        }

        protected override void OnResume()
        {
            // Set before base.OnResume so that fragment commits triggered during resume are
            // allowed.
            _okToCommit = true;
            base.OnResume();

            // didn't receive an event in OnStart, notify here
            OnMainAlertViewChanged(ViewModel.MainAlertView);
            // Tells the view model the screen is visible, after the alert fragment matches the
            // current state.
            ViewModel.OnViewAppeared();
        }

        /// <summary>
        /// Rotates the note arrow: from 90° to 0° when collapsed, reversed when expanded; without
        /// animation the start equals the end and lasts 1 ms, so it just snaps.
        /// </summary>
        private void Rotate(bool animated)
        {
            int from = 90, to = 0;
            if (ViewModel.IsNotePanelExpanded)
                (from, to) = (to, from);

            if (!animated) from = to;

            // Resets the view's own rotation so only the animation's angle applies.
            _notePanelArrowIcon1.Rotation = 0;

            var animation = new RotateAnimation(from, to, Dimension.RelativeToSelf, 0.5f, Dimension.RelativeToSelf, 0.5f)
            {
                Duration = animated ? 150 : 1,
                Interpolator = new LinearInterpolator(),
                FillAfter = true
            };
            _notePanelArrowIcon1.StartAnimation(animation);
        }


        /// <summary>
        /// Shows or hides the note body from the view model flag and turns the arrow to match.
        /// </summary>
        private void UpdateNotePanelVisibility(bool animated)
        {
            _notePanelBodyView.Visibility = ViewModel.IsNotePanelExpanded ? ViewStates.Visible : ViewStates.Gone;
            Rotate(animated);
        }

        /// <summary>
        /// Turns a color resource id into a Color through ContextCompat.
        /// </summary>
        private Color ResColor(int color)
        {
            return new Color(AndroidX.Core.Content.ContextCompat.GetColor(this, color));
        }

        /// <summary>
        /// Clears the commit gate before the base saves state, so alert changes arriving from here
        /// on no longer commit fragments until OnResume.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            _okToCommit = false;
            base.OnSaveInstanceState(outState);

            ViewModel.Save(new BundleViewModelState(outState));
        }

        /// <summary>
        /// Restores the view model from the bundle the base activity passes back.
        /// </summary>
        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            ViewModel.Restore(new BundleViewModelState(savedInstanceState));
        }

        protected override void OnStart()
        {
            base.OnStart();

            // after we've started (this allows it to be paired with
            // other device which will turn on the camera, which won't
            // be available until after we've started.
            Resolve<AndroidTorchService>().SetView(_cameraPreview);
        }

        /// <summary>
        /// Detaches the preview surface from the torch service before the base stop, undoing the
        /// attach made in OnStart.
        /// </summary>
        protected override void OnStop()
        {
            Resolve<AndroidTorchService>().SetView(null);
            base.OnStop();
        }

        /// <summary>
        /// Runs the button's own press handler first, then opens a screen according to its type;
        /// other types do nothing more. As an async void handler, any exception from the awaits is
        /// not returned to a caller.
        /// </summary>
        async void OnActionButton1Pressed()
        {
            await ViewModel.ActionButton1.OnPressed();

            switch (ViewModel.ActionButton1.ButtonType)
            {
                case ActionButton.Type.TipReporting:
                    // The first callback opens the category list, the second opens the tip
                    // composer for a chosen category.
                    await TipPage.Show(Resolve<ITipClientService>().TipClient, () =>
                    {
                        StartActivity(typeof(Tips.TipCategoryListActivity));
                    }, (category) =>
                    {
                        UI.Tips.TipComposerActivity.Start(category, this);
                    });
                    break;
                case ActionButton.Type.TipReportingPreselectedCategory:
                    // For a preselected category the parameter must be this exact tuple type; any other value throws
                    // an invalid cast.
                    var (serverId, tipId, _) = ((XServerId serverId, XStringId tipId, string category))ViewModel.ActionButton1.Parameter;
                    // Shows tips for the given server and tip id; a chosen category opens the
                    // composer.
                    await TipPage.Show(Resolve<ITipClientService>().TipClient, serverId, tipId, (category) =>
                    {
                        UI.Tips.TipComposerActivity.Start(category, this);
                    });
                    break;
                case ActionButton.Type.Buses:
                    StartActivity(typeof(BusesActivity));
                    break;
            }
        }

        /// <summary>
        /// Every alert transition follows these steps: run pending transactions so the tag lookup
        /// sees the fragment really showing, stop if the wanted type is already there, animate only
        /// when replacing an existing fragment, then replace, add a back-stack entry named by the
        /// tag, commit allowing state loss and ask the manager to pop back to that entry.
        /// </summary>
        private void TransitionToAlertButtonFragment()
        {
            SupportFragmentManager.ExecutePendingTransactions();

            var fragment = SupportFragmentManager.FindFragmentByTag(AlertFragmentTag);

            if ((fragment as AlertButtonsFragment) != null) return;

            var transaction = SupportFragmentManager.BeginTransaction();

            // Returning to the buttons slides in from the left; the first fragment appears without
            // animation.
            if (fragment != null)
                SlideFromLeft(transaction);

            transaction.Replace(Resource.Id.alert_container, new AlertButtonsFragment(), AlertFragmentTag);
            transaction.AddToBackStack(AlertFragmentTag);
            transaction.CommitAllowingStateLoss();

            SupportFragmentManager.PopBackStack(AlertFragmentTag, 0);
        }

        private void TransitionToAlertFailedFragment()
        {
            SupportFragmentManager.ExecutePendingTransactions();

            var fragment = SupportFragmentManager.FindFragmentByTag(AlertFragmentTag);

            if ((fragment as AlertFailedFragment) != null) return;

            var transaction = SupportFragmentManager.BeginTransaction();

            // Moving to the failed view slides from the right.
            if (fragment != null)
                SlideFromRight(transaction);

            transaction.Replace(Resource.Id.alert_container, new AlertFailedFragment(), AlertFragmentTag);
            transaction.AddToBackStack(AlertFragmentTag);
            transaction.CommitAllowingStateLoss();

            SupportFragmentManager.PopBackStack(AlertFragmentTag, 0);
        }

        private void TransitionToAlertFragment()
        {
            SupportFragmentManager.ExecutePendingTransactions();

            var fragment = SupportFragmentManager.FindFragmentByTag(AlertFragmentTag);

            if ((fragment as AlertFragment) != null) return;

            var transaction = SupportFragmentManager.BeginTransaction();

            // Coming from the failed view slides from the left; from any other fragment it slides
            // from the right.
            if (fragment != null)
                if (fragment as AlertFailedFragment != null)
                    SlideFromLeft(transaction);
                else
                    SlideFromRight(transaction);

            transaction.Replace(Resource.Id.alert_container, new AlertFragment(), AlertFragmentTag);
            transaction.AddToBackStack(AlertFragmentTag);
            transaction.CommitAllowingStateLoss();

            SupportFragmentManager.PopBackStack(AlertFragmentTag, 0);
        }

        /// <summary>
        /// Adds the drawer fragment with a plain Commit; it is called only from OnCreate when there
        /// is no saved state.
        /// </summary>
        private void TransitionToNavigationDrawerFragment()
        {
            var drawerFragment = new DrawerFragment();

            var transaction = SupportFragmentManager.BeginTransaction();
            transaction.Add(Resource.Id.drawer_fragment, drawerFragment);
            transaction.Commit();
        }

        private void TransitionToRecommendEmergencyFragment()
        {
            SupportFragmentManager.ExecutePendingTransactions();

            var fragment = SupportFragmentManager.FindFragmentByTag(AlertFragmentTag);

            if ((fragment as RecommendEmergencyFragment) != null) return;

            var transaction = SupportFragmentManager.BeginTransaction();

            // Moving to the emergency recommendation slides from the right.
            if (fragment != null)
                SlideFromRight(transaction);

            transaction.Replace(Resource.Id.alert_container, new RecommendEmergencyFragment(), AlertFragmentTag);
            transaction.AddToBackStack(AlertFragmentTag);
            transaction.CommitAllowingStateLoss();

            SupportFragmentManager.PopBackStack(AlertFragmentTag, 0);
        }

        /// <summary>
        /// Opens the welcome screen with ClearTop and finishes this activity, so back won't return
        /// here.
        /// </summary>
        private void TransitionToWelcome()
        {
            Intent intent = new Intent(this, typeof(WelcomeActivity));
            intent.SetFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// Sign-out is refused with a message while an alert is under way (alert view other than
        /// Buttons) or while the user is checked in; otherwise a confirmation dialog fragment is
        /// shown.
        /// </summary>
        public void OnSignOutClick()
        {
            if (ViewModel.MainAlertView != MainAlertView.Buttons)
            {
                var alert1 = new AlertDialog.Builder(this);
                alert1.SetTitle(Resources.GetString(Resource.String.SignoutInAlertTitle));
                alert1.SetMessage(Resources.GetString(Resource.String.SignoutInAlert));
                alert1.SetPositiveButton(Resources.GetString(Resource.String.OK), (_, __) =>
                {
                    // Don't do anything
                });
                alert1.Create().Show();
                return;
            }

            if (ViewModel.CheckInButtonState == CheckInButtonState.CheckedIn)
            {
                var alert1 = new AlertDialog.Builder(this);
                alert1.SetTitle(Resources.GetString(Resource.String.SignoutInAlertTitle));
                alert1.SetMessage(Resources.GetString(Resource.String.SignoutInAlertCheckIn));
                alert1.SetPositiveButton(Resources.GetString(Resource.String.OK), (_, __) =>
                {
                    // Don't do anything
                });
                alert1.Create().Show();
                return;
            }

            var alertDialogFragment = SignOutConfirmDialogFragment.Create();
            alertDialogFragment.Show(SupportFragmentManager, "dialog");
        }

        /// <summary>
        /// Signs out behind a please-wait dialog, waits until the service reports the SignedOut
        /// state, clears saved credentials and then goes to the welcome screen.
        /// </summary>
        public async void OnSignOutDialogOk()
        {
            var service = Resolve<ISignInService>();
            using (var progress = new PleaseWaitDialog(this) { OwnerActivity = this })
            {
                progress.Message = Resources.GetString(Resource.String.PleaseWaitSigningout);
                progress.Show();

                service.SignOut();
                try
                {
                    // The wait ends on the first SignedOut value or when the progress dialog's
                    // cancellation token fires.
                    await service
                            .When(x => x.State, SolteLio.Applications.Services.SignInState.SignedOut)
                            .NextAsync()
                            .WaitAsync(progress.CancellationToken);
                }
                catch (OperationCanceledException)
                {
                    // On cancellation it returns inside the using block, so the dialog is disposed
                    // but credentials stay and the screen doesn't change.
                    return;
                }
                        
                service.ClearCredentials();
            }
            TransitionToWelcome();
        }

        /// <summary>
        /// Keeps the time picker within the view model's maximum timer length each time the user
        /// changes it.
        /// </summary>
        private class OnTimeChangedListener : Java.Lang.Object, TimePicker.IOnTimeChangedListener
        {
            readonly MainViewModel _viewModel;

            public OnTimeChangedListener(MainViewModel viewModel)
            {
                _viewModel = viewModel;
            }

            public void OnTimeChanged(TimePicker view, int hourOfDay, int minute)
            {
                // Example with a 12-hour maximum: at 20:00, picking 07:00 gives about -13 h, plus
                // one day about 11 h, kept; picking 09:00 gives about 13 h after wrapping and
                // resets the picker to 20:00.
                TimeSpan maxTimeOfDayCountDown = _viewModel.MaxCheckInTimer;
                TimeSpan pickerOffSetTime = SafeZoneAppMainActivity.CalculateOffsetFromSelectedTime(hourOfDay, minute);

                DateTime now = Time.Now.DateTime;
                DateTime maxTimeOfDay = now.Add(maxTimeOfDayCountDown);
                // A negative offset means the picked time is earlier than now today, so one day is
                // added to treat it as tomorrow.
                if (pickerOffSetTime < TimeSpan.Zero)
                {
                    // we are crossing midnight, picker is likely wrapped, extract wrapped portion
                    TimeSpan countDown = pickerOffSetTime.Add(TimeSpan.FromDays(1));
                    if (countDown > maxTimeOfDayCountDown)
                    {
                        // Defaults to current time
                        view.Hour = now.Hour;
                        view.Minute = now.Minute;
                    }
                }
                else if (pickerOffSetTime > maxTimeOfDayCountDown)
                {
                    // Defaults to the max time of day count down
                    view.Hour = maxTimeOfDay.Hour;
                    view.Minute = maxTimeOfDay.Minute;
                }
                // else within range
            }
        }
    }

}
