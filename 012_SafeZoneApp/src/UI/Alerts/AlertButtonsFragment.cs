/*
 * Shows three alert buttons (help, first aid and emergency) and forwards presses to the shared
 * main view model. Each button's icon, label and animating arc follow properties of that view
 * model. OnCreateView finds each button's icon, title and arc views. OnBind then wraps each arc in
 * an animation, binds the view model properties and hooks touch and accessibility handlers, so it
 * needs those view fields to be set already. A press reaches OnAlertButtonPressed either through a
 * finger-down touch or through an accessibility click. Animations and accessibility delegates are
 * added to BindingDisposable alongside the bindings.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.SafeZoneApp.Screens.Main;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Drawing;
using Object = Java.Lang.Object;
using SafeZoneApp.UI.Main;
using SolteLio.UI;
using MainViewModel = SolteLio.Applications.SafeZoneApp.Screens.Main.MainViewModel;

namespace SafeZoneApp.UI.Alerts
{
    public class AlertButtonsFragment : SolteLioFragment<MainViewModel>
    {
        private View _emergencyButton;
        private ArcViewAnimation _emergencyButtonAnimation;
        private ArcView _emergencyButtonArc;
        private ImageView _emergencyButtonIcon;
        private TextView _emergencyButtonLabel;
        private View _firstAidButton;
        private ArcViewAnimation _firstAidButtonAnimation;
        private ArcView _firstAidButtonArc;
        private ImageView _firstAidButtonIcon;
        private TextView _firstAidButtonLabel;
        private View _helpButton;
        private ArcViewAnimation _helpButtonAnimation;
        private ArcView _helpButtonArc;
        private ImageView _helpButtonIcon;
        private TextView _helpButtonLabel;

        /// <summary>
        /// Picks the button's animation. Animating starts it for
        /// ViewModel.AlertButtonAnimationTime, and every other state stops it. A button value
        /// outside the three known cases throws ArgumentOutOfRangeException.
        /// </summary>
        private void AlertButtonStateChanged(AlertButtonState state, AlertButton buttonType)
        {
            ArcViewAnimation animation;
            switch (buttonType)
            {
                case AlertButton.Help:
                    animation = _helpButtonAnimation;
                    break;
                case AlertButton.FirstAid:
                    animation = _firstAidButtonAnimation;
                    break;
                case AlertButton.Emergency:
                    animation = _emergencyButtonAnimation;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buttonType), buttonType, null);
            }

            if (state == AlertButtonState.Animating)
            {
                animation.Start(ViewModel.AlertButtonAnimationTime);
            }
            else
            {
                animation.Stop();
            }
        }

        /// <summary>
        /// Shared end point for touch presses and accessibility clicks, so both paths report the
        /// same press to the view model.
        /// </summary>
        private void AlertButtonTouched(AlertButton button)
        {
            ViewModel.OnAlertButtonPressed(button);
        }

        /// <summary>
        /// Only the finger-down event counts as a press, so one tap sends one press rather than one
        /// per move or up event. Handled is left false so the button view still gets its own touch
        /// handling.
        /// </summary>
        private void AlertButtonTouched(View.TouchEventArgs args, AlertButton button)
        {
            if (args.Event.Action == MotionEventActions.Down)
            {
                AlertButtonTouched(button);
            }

            args.Handled = false;
        }

        protected override void OnBind()
        {
            // The animations wrap the arcs found in OnCreateView, so these fields must be set
            // before binding.
            _helpButtonAnimation = new ArcViewAnimation(_helpButtonArc);
            _firstAidButtonAnimation = new ArcViewAnimation(_firstAidButtonArc);
            _emergencyButtonAnimation = new ArcViewAnimation(_emergencyButtonArc);

            BindingDisposable.Add(_helpButtonAnimation);
            BindingDisposable.Add(_firstAidButtonAnimation);
            BindingDisposable.Add(_emergencyButtonAnimation);

            // Each Bind pairs a property name with a getter and a setter that writes the value
            // into the matching view. Images are turned into drawables with GetDrawable.
            UIHelper.Bind(ViewModel, x => nameof(x.HelpButtonImage), x => x.HelpButtonImage, x => _helpButtonIcon.SetImageDrawable(x.GetDrawable()));
            UIHelper.Bind(ViewModel, x => nameof(x.HelpButtonText), x => x.HelpButtonText, x => _helpButtonLabel.Text = x);
            // State values go through AlertButtonStateChanged, which starts or stops this button's
            // arc animation.
            UIHelper.Bind(ViewModel, x => nameof(x.HelpButtonState), x => x.HelpButtonState, x => AlertButtonStateChanged(x, AlertButton.Help));

            UIHelper.Bind(ViewModel, x => nameof(x.FirstAidButtonImage), x => x.FirstAidButtonImage, x => _firstAidButtonIcon.SetImageDrawable(x.GetDrawable()));
            UIHelper.Bind(ViewModel, x => nameof(x.FirstAidButtonText), x => x.FirstAidButtonText, x => _firstAidButtonLabel.Text = x);
            UIHelper.Bind(ViewModel, x => nameof(x.FirstAidButtonState), x => x.FirstAidButtonState, x => AlertButtonStateChanged(x, AlertButton.FirstAid));

            UIHelper.Bind(ViewModel, x => nameof(x.EmergencyButtonImage), x => x.EmergencyButtonImage, x => _emergencyButtonIcon.SetImageDrawable(x.GetDrawable()));
            UIHelper.Bind(ViewModel, x => nameof(x.EmergencyButtonText), x => x.EmergencyButtonText, x => _emergencyButtonLabel.Text = x);
            UIHelper.Bind(ViewModel, x => nameof(x.EmergencyButtonState), x => x.EmergencyButtonState, x => AlertButtonStateChanged(x, AlertButton.Emergency));

            // Subscribe gets both the add and the remove delegate, so the touch handler can be
            // detached as well as attached.
            UIHelper.Subscribe<View.TouchEventArgs>(x => _helpButton.Touch += x, x => _helpButton.Touch -= x,
                               (sender, args) => AlertButtonTouched(args, AlertButton.Help));

            UIHelper.Subscribe<View.TouchEventArgs>(x => _firstAidButton.Touch += x, x => _firstAidButton.Touch -= x,
                               (sender, args) => AlertButtonTouched(args, AlertButton.FirstAid));

            UIHelper.Subscribe<View.TouchEventArgs>(x => _emergencyButton.Touch += x, x => _emergencyButton.Touch -= x,
                               (sender, args) => AlertButtonTouched(args, AlertButton.Emergency));

            // Each button gets its own delegate. Its state query reads the view model each time
            // node info is built, not once at bind time.
            SetupAccessibilityDelegate(_firstAidButton, () => ViewModel.FirstAidButtonState,
                                       () => AlertButtonTouched(AlertButton.FirstAid));
            SetupAccessibilityDelegate(_helpButton, () => ViewModel.HelpButtonState,
                                       () => AlertButtonTouched(AlertButton.Help));
            SetupAccessibilityDelegate(_emergencyButton, () => ViewModel.EmergencyButtonState,
                                       () => AlertButtonTouched(AlertButton.Emergency));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with no parent, so no container layout parameters are applied to the root
            // here.
            var view = inflater.Inflate(Resource.Layout.AlertButtonsFragment, null);

            _helpButton = view.FindViewById<View>(Resource.Id.HelpButton);
            // The three buttons use the same child ids. Lookups therefore start from each button's
            // view rather than the root, so each button gets its own icon, label and arc.
            _helpButtonIcon = _helpButton.FindViewById<ImageView>(Resource.Id.IconView);
            _helpButtonLabel = _helpButton.FindViewById<TextView>(Resource.Id.TitleView);
            _helpButtonArc = _helpButton.FindViewById<ArcView>(Resource.Id.ArcView);

            _firstAidButton = view.FindViewById<View>(Resource.Id.FirstAidButton);
            _firstAidButtonIcon = _firstAidButton.FindViewById<ImageView>(Resource.Id.IconView);
            _firstAidButtonLabel = _firstAidButton.FindViewById<TextView>(Resource.Id.TitleView);
            _firstAidButtonArc = _firstAidButton.FindViewById<ArcView>(Resource.Id.ArcView);

            _emergencyButton = view.FindViewById<View>(Resource.Id.EmergencyButton);
            _emergencyButtonIcon = _emergencyButton.FindViewById<ImageView>(Resource.Id.IconView);
            _emergencyButtonLabel = _emergencyButton.FindViewById<TextView>(Resource.Id.TitleView);
            _emergencyButtonArc = _emergencyButton.FindViewById<ArcView>(Resource.Id.ArcView);

            return view;
        }

        private void SetupAccessibilityDelegate(View view, Func<AlertButtonState> stateQuery, Action tapHandler)
        {
            // The animating label and cancel text are read once here and kept by the delegate.
            // State and taps go through the callbacks.
            var i18NService = Resolve<ISafeZoneAppI18nService>();
            var accessibilityDelegate = new AlertButtonsAccessibilityDelegate(stateQuery, tapHandler,
                                                                              i18NService.AlertActivatingSafeZoneNameLabelText,
                                                                              i18NService.AlertCancelButton);
            
            BindingDisposable.Add(accessibilityDelegate);
            view.SetAccessibilityDelegate(accessibilityDelegate);
        }

        /// <summary>
        /// While its button animates, replaces the content description with the animating label and
        /// relabels the click action with the cancel text. Accessibility clicks are routed to the
        /// tap handler.
        /// </summary>
        private class AlertButtonsAccessibilityDelegate : View.AccessibilityDelegate
        {
            private readonly Func<AlertButtonState> _stateQuery;
            private readonly Action _tapHandler;
            private readonly string _animatingButtonLabel;
            private readonly string _cancelText;
            /// <summary>
            /// Set only by the four-argument constructor. An instance built through the JNI
            /// constructor has no callbacks, and this flag keeps node setup from calling them.
            /// </summary>
            private readonly bool _initialized;

            public AlertButtonsAccessibilityDelegate(Func<AlertButtonState> stateQuery, Action tapHandler,
                                                     string animatingButtonLabel, string cancelText)
            {
                _stateQuery = stateQuery;
                _tapHandler = tapHandler;
                _animatingButtonLabel = animatingButtonLabel;
                _cancelText = cancelText;
                _initialized = true;
            }

            /// <summary>
            /// Used by the Android runtime to wrap an existing Java object. All fields keep their
            /// defaults, so _initialized stays false.
            /// </summary>
            [SolteLio.Annotations.UsedImplicitly, Android.Runtime.Preserve]
            public AlertButtonsAccessibilityDelegate(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public override void OnInitializeAccessibilityNodeInfo(View host, Android.Views.Accessibility.AccessibilityNodeInfo info)
            {
                base.OnInitializeAccessibilityNodeInfo(host, info);

                if (!_initialized)
                {
                    return;
                }

                // Evaluated on every node build, so a screen reader sees the button's state at
                // that moment.
                if (_stateQuery() == AlertButtonState.Animating)
                {
                    //Update content description to explain animation/touch feedback provided by the button.
                    info.ContentDescription = _animatingButtonLabel;

                    //Update actions to match context: 'Cancel' instead of 'Activate'
                    var activateAction = info.ActionList.FirstOrDefault(x => x.Id == 16 /* Click */);
                    // Removing the existing click action before adding one with the same id leaves
                    // a single click entry, now labelled with the cancel text.
                    if (activateAction != null)
                    {
                        info.ActionList.Remove(activateAction);
                    }

                    var cancelAction = new Android.Views.Accessibility.AccessibilityNodeInfo.AccessibilityAction(16 /* Click */,
                                                                                                                 _cancelText);
                    info.ActionList.Add(cancelAction);
                }
                else
                {
                    //Show default content description.
                    // When not animating, the view's own click action is left in place.
                }
            }

            public override bool PerformAccessibilityAction(View host, Android.Views.Accessibility.Action action, Bundle args)
            {
                // An accessibility click runs the tap handler and then still goes to the base
                // implementation. Other actions only reach the base.
                if (action == Android.Views.Accessibility.Action.Click)
                {
                    _tapHandler();
                }

                return base.PerformAccessibilityAction(host, action, args);
            }
        }
    }
}
