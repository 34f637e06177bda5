using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using SafeTrans.UI.PrivacyPolicy;
using SafeTrans.UI.SignIn;
using SolteLio.Applications.Services;
using SolteLio.Drawing;
using SolteLio.Reactive;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SafeTrans.UI.Main
{
    /// <summary>
    /// The screen shown once signed in; the sign-in screen and the device-permission prompts
    /// return here.
    /// </summary>
    [Activity(Label = "SafeTrans", Theme = "@style/SolteLioTheme.Light", Icon = "@drawable/ic_safetrans", RoundIcon = "@drawable/ic_safetrans_round")]
    public class SafeTransMainActivity : SolteLioActivity
    {
        private DrawerAdapter _adapter;

        private SwitchCompat _inServiceSwitch;

        private static AndroidSafeTransStaticServices Services => AndroidSafeTransStaticServices.Current;

        /// <summary>
        /// ClearTop makes a return to the main screen drop the screens above it rather than
        /// stacking a second copy.
        /// </summary>
        public static Intent CreateIntent(Context context)
        {
            var intent = new Intent();
            intent.SetFlags(ActivityFlags.ClearTop);
            intent.SetClass(context, typeof(SafeTransMainActivity));
            return intent;
        }

        private void NavigateTo<TActivity>()
        {
            using var intent = new Intent();
            intent.SetClass(this, typeof(TActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Each binding pushes a service value into the adapter, which redraws its rows; the
        /// profile is refreshed once the bindings are in place.
        /// </summary>
        protected override void OnBind()
        {
            UIHelper.Bind(Services.UserInfoService, x => nameof(x.EmailAddress), x => x.EmailAddress, x => _adapter.UpdateEmailAddress(x));
            UIHelper.Bind(Services.UserInfoService, x => nameof(x.DisplayName), x => x.DisplayName, x => _adapter.UpdateDisplayName(x));
            UIHelper.Bind(Services.UserInfoService, x => nameof(x.Photo), x => x.Photo, x => _adapter.UpdateProfilePhoto(x.GetDrawable()));
            UIHelper.Bind(Services.SafeZoneService, x => nameof(x.SafeZones), x => x.SafeZones, x => _adapter.Update(x));
            UIHelper.Bind(Services.ConfigService, x => nameof(x.IsInService), x => x.IsInService, x =>
            {
                _inServiceSwitch.Checked = x;
                _inServiceSwitch.SetText(x ? Resource.String.main_in_service : Resource.String.main_out_of_service);
            });
            UIHelper.Subscribe<CompoundButton.CheckedChangeEventArgs>(ev => _inServiceSwitch.CheckedChange += ev,
                ev => _inServiceSwitch.CheckedChange -= ev,
                (sender, args) => Services.ConfigService.IsInService = args.IsChecked);

            Services.UserInfoService.Refresh();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_main);

            var listView = FindViewById<ListView>(Resource.Id.drawer_list);
            _adapter = new DrawerAdapter(this);
            listView.Adapter = _adapter;
            listView.ItemClick += OnItemClick;
            _inServiceSwitch = FindViewById<SwitchCompat>(Resource.Id.in_service_switch);

            // Non-critical prompts (the EULA prompt) are held back for five seconds after start,
            // as the SafeZone app's main screen does; the e-mail screen suppressed them.
            TaskEx.Delay(TimeSpan.FromSeconds(5))
                .ContinueOnContext((_) =>
                {
                    if (!IsAlive) return;

                    AndroidSafeTransApplication.Current.AllowNonCriticalPrompts();
                });
        }

        private void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var row = (DrawerRow)_adapter.GetItem(e.Position);
            switch (row.Type)
            {
                case DrawerRowType.PrivacyPolicy:
                    NavigateTo<SafeTransPrivacyPolicyActivity>();
                    break;
                case DrawerRowType.TermsAndConditions:
                    // The service opens SafeTransViewEulaActivity on the agreement's address, or
                    // the prompt when an agreement is pending.
                    Services.EulaService.OpenEulaOrEulaPrompt();
                    break;
                case DrawerRowType.VersionButton:
                    OnVersionPressed();
                    break;
                case DrawerRowType.Feedback:
                    // SafeTrans holds no help-desk screen or SDK, so the row opens nothing.
                    break;
                case DrawerRowType.SignOut:
                    OnSignOutPressed();
                    break;
                // Profile and separator rows are not actions, so a tap on one is ignored.
                case DrawerRowType.Profile:
                case DrawerRowType.Seperator:
                    break;
                default:
                    throw new InvalidOperationException("Unknown button type");
            }
        }

        /// <summary>
        /// Waits for the service to reach SignedOut before credentials are cleared, then returns
        /// to the sign-in screen. Cancelling the progress dialog cancels the wait with an
        /// exception, so credentials are kept.
        /// </summary>
        private async void OnSignOutPressed()
        {
            var service = Services.SignInService;
            using (var progress = new PleaseWaitDialog(this) { OwnerActivity = this })
            {
                progress.Show();

                service.SignOut();
                await service
                        .When(x => x.State, SignInState.SignedOut)
                        .NextAsync()
                        .WaitAsync(progress.CancellationToken);

                service.ClearCredentials();
            }

            StartActivity(SignInEmailActivity.CreateIntent(this));
            Finish();
        }

        /// <summary>
        /// When a newer version has been found the store is opened for it; otherwise the version
        /// is checked again.
        /// </summary>
        private static void OnVersionPressed()
        {
            var versionService = Services.VersionService;
            if (versionService.Available != null && versionService.Current != null && versionService.Available > versionService.Current)
                versionService.Open();
            else
                versionService.Check();
        }
    }
}
