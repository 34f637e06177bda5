/*
 * Runs the app's side-menu list. OnCreateView builds a ListView backed by a DrawerAdapter, and
 * OnBind pushes view-model properties into that adapter so rows appear, hide and update. Taps and
 * keys on the list become view-model notifications, usually followed by opening an activity, a
 * support help center, a tip flow or the host's sign-out dialog. The binding setters write to the
 * adapter that OnCreateView creates, so the two methods share that field.
 */
using System;
using System.Linq;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Screens.Main;
using SolteLio.Applications.SafeZoneApp.Screens.Tips;
using SolteLio.Content;
using SolteLio.Net;
using SolteLio.Profiles.Protocol;
using SolteLio.Profiles.UI;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.UI;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using System.Collections.Generic;
using SafeZoneApp.UI.Information;
using SafeZoneApp.UI.PrivacyPolicy;
using SafeZoneApp.UI.HistoricalNotifications;
using SafeZoneApp.UI.Diagnostics;
using SafeZoneApp.UI.Profile;
using SafeZoneApp.UI.SignUp;
using SafeZoneApp.UI.Map;
using SafeZoneApp.UI.Buses;
using SafeZoneApp.UI.AlertDevices;
using SafeZoneApp.UI.Tips;
using SafeZoneApp.UI.Legislation;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using SolteLio.Applications.SafeZoneApp.Screens.AlertDevices;
using SolteLio.IO;
using SolteLio.Location;
using SolteLio.Net.Http;
using SolteLio.Platform;
using SolteLio.SafeZone.Protocol;
using SolteLio.SafeZone.Protocol.Alerts;
using SolteLio.Serial;
using SolteLio.Services;
using SolteLio.StyledText;
using SolteLio.UI.Storyboarding;
using SolteLio.UI.Storyboarding.Screens;
using SolteLio.UI.Storyboarding.Screens.Profiles;
using SolteLio.Collections.Observable;
using SolteLio.Drawing;
using SolteLio.Interaction;

namespace SafeZoneApp.UI.Main
{
    public class DrawerFragment : SolteLioFragment<MenuViewModel>
    {
        /// <summary>
        /// Closes every drawer of the host's DrawerLayout. It is assigned in OnCreateView and used
        /// by the close row and by the Escape and D-pad left keys.
        /// </summary>
        Action _closeDrawer;
        /// <summary>
        /// Created in OnCreateView and written by each binding in OnBind; OnItemClick reads its
        /// rows by list position.
        /// </summary>
        DrawerAdapter _adapter;

        /// <summary> This method creates the intent to switch the screen.
        /// <para> Nothing happens if safe zones are required but there are none.</para>
        /// </summary>
        void NavigateTo<TActivity>(bool checkIfSafeZonesPresent = false)
        {
            if (checkIfSafeZonesPresent && !ViewModel.SafeZones.Any())
            {
                return;
            }

            // The intent is disposed when the method returns, after StartActivity has used it.
            using var intent = new Intent();
            intent.SetClass(Activity, typeof(TActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Pops up the options given by Syravo
        /// </summary>
        void NavigateToFeedback()
        {
            // Turns on the support library's logging before the library is initialized.
            Syravo.Logger.Logger.Loggable = true;
            Syravo.Core.Syravo.Instance.Init(Context, "https://support.example", "YOUR_SYRAVO_APPLICATION_ID", "YOUR_SYRAVO_CLIENT_ID");
            var isLarge = Context.IsScreenSizeLarge();
            // Each field pairs a numeric field id with a value: the app, its display version, the
            // OS, the OS release, tablet or phone depending on whether the screen counts as large,
            // and the device model.
            List<Syravo.Support.CustomField> customFields = new() { new Syravo.Support.CustomField(new Java.Lang.Long(114096776692L), "app:safezone"),
                new Syravo.Support.CustomField(new Java.Lang.Long(114096776712L), ViewModel.DisplayVersion),
                new Syravo.Support.CustomField(new Java.Lang.Long(114096776732L), "os:android"),
                new Syravo.Support.CustomField(new Java.Lang.Long(114096811531L), Android.OS.Build.VERSION.Release),
                new Syravo.Support.CustomField(new Java.Lang.Long(114096811571L), isLarge ? "device:tablet" : "device:phone"),
                new Syravo.Support.CustomField(new Java.Lang.Long(114096811611L), Android.OS.Build.Model)
            };

            // The identity stays anonymous, with no name or email, unless a profile is available.
            var builder = new Syravo.Core.AnonymousIdentity.Builder();
            if (ViewModel.IsProfileAvailable)
            {
                var email = (EmailAddress)ViewModel.EmailAddress;
                if (email?.DomainName == (DomainName)"company.example" && !email.UnicodeLocalPart.ContainsOrdinal('+'))
                    builder.WithEmailIdentifier(Culture.Invariant($"{email.UnicodeLocalPart}+syravo@company.example"));
                else
                    builder.WithEmailIdentifier(ViewModel.EmailAddress);
                builder.WithNameIdentifier(ViewModel.UserName);
            }
            // The identity is set on the core instance before the support module is initialized
            // with that same instance.
            Syravo.Core.Syravo.Instance.Identity = builder.Build();
            Syravo.Support.Support.Instance.Init(Syravo.Core.Syravo.Instance);

            // The help center lists articles from two fixed categories and shows the contact-us
            // and conversations buttons. The request and article configurations built below are
            // handed to it in Show.
            var categoryActivity = Syravo.Support.Guide.HelpCenterActivity.Builder()
                .WithArticlesForCategoryIds(new[] { new Java.Lang.Long(360000002455), new Java.Lang.Long(360000001855)})
                .WithContactUsButtonVisible(true).WithShowConversationsMenuButton(true);

            var requestActivity = Syravo.Support.Request.RequestActivity.Builder()
                .WithCustomFields(customFields)
                .Config();

            var articleActivity = Syravo.Support.Guide.ViewArticleActivity.Builder()
                .WithContactUsButtonVisible(true).Config();

            categoryActivity.Show(Context, requestActivity, articleActivity);
        }

        /// <summary>
        /// Each binding forwards one view-model property to the matching adapter setter, and Photo
        /// is converted to a drawable first. The profile refresh is requested only after all
        /// bindings are registered.
        /// </summary>
        protected override void OnBind()
        {
            UIHelper.Bind(ViewModel, x => "VersionRowIcon", x => x.VersionRowIcon, x => _adapter.VersionIcon = x);
            UIHelper.Bind(ViewModel, x => "IsCheckingVersion", x => x.IsCheckingVersion, x => _adapter.IsCheckingVersion = x);
            UIHelper.Bind(ViewModel, x => "IsNewVersionAvailable", x => x.IsNewVersionAvailable, x => _adapter.IsNewVersionAvailable = x);
            UIHelper.Bind(ViewModel, x => "DisplayVersion", x => x.DisplayVersion, x => _adapter.DisplayVersion = x);
            UIHelper.Bind(ViewModel, x => "HasBusesUrl", x => x.HasBusesUrl, x => _adapter.HasBusRow = x);
            UIHelper.Bind(ViewModel, x => "HasInformationUrl", x => x.HasInformationUrl, x => _adapter.HasInformationRow = x);
            UIHelper.Bind(ViewModel, x => "EmailAddress", x => x.EmailAddress, x => _adapter.EmailAddress = x);
            UIHelper.Bind(ViewModel, x => "UserName", x => x.UserName, x => _adapter.UserName = x);
            UIHelper.Bind(ViewModel, x => "Photo", x => x.Photo, x => _adapter.ProfilePhoto = x.GetDrawable());
            UIHelper.Bind(ViewModel, x => "IsProfileRefreshing", x => x.IsProfileRefreshing, x => _adapter.IsProfileRefreshing = x);
            UIHelper.Bind(ViewModel, x => "IsProfileAvailable", x => x.IsProfileAvailable, x => _adapter.IsProfileAvailable = x);
            UIHelper.Bind(ViewModel, x => "HasSupportRow", x => x.HasSupportRow, x => _adapter.HasSupportRow = x);
            UIHelper.Bind(ViewModel, x => "HasSignOutRow", x => x.HasSignOutRow, x => _adapter.HasSignOutRow = x);
            UIHelper.Bind(ViewModel, x => "HasTipsRow", x => x.HasTipsRow, x => _adapter.HasTipsRow = x);
            UIHelper.Bind(ViewModel, x => "TipReportingFeatureName", x => x.TipReportingFeatureName, x => _adapter.TipReportingFeatureName = x);
            UIHelper.Bind(ViewModel, x => "HasTermsAndConditionsRow",
                x => x.HasTermsAndConditionsRow, x => _adapter.HasTermsAndConditionsRow = x);
            UIHelper.Bind(ViewModel, x => "HasAddOrganizationRow",
                x => x.HasAddOrganizationRow, x => _adapter.HasAddOrganizationRow = x);

            ViewModel.RefreshProfile();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout's root is the ListView itself, hence the direct cast.
            var view = inflater.Inflate(Resource.Layout.layout_drawer, null);
            var listView = (ListView)view;
            // The host is looked up when the lambda runs, so at that moment it must be a
            // SafeZoneAppMainActivity containing drawer_layout.
            _closeDrawer = () => ((SafeZoneAppMainActivity)Context).FindViewById<DrawerLayout>(Resource.Id.drawer_layout).CloseDrawers();
            bool CheckIfTalkBackEnabled()
            {
                var accessibilityService = Resolve<IAccessibilityService>();
                return accessibilityService.IsScreenReaderActive;
            }
            // Screen-reader state is read once here, so the adapter keeps that value for the life
            // of this view.
            _adapter = new DrawerAdapter(Activity, CheckIfTalkBackEnabled());
            listView.Adapter = _adapter;
            listView.ItemClick += OnItemClick;
            listView.KeyPress += OnKeyPress;
            return view;
        }

        /// <summary>
        /// Escape and D-pad left close the drawer and consume the key. All other keys are left
        /// unhandled so the list's own navigation still receives them.
        /// </summary>
        void OnKeyPress(object sender, View.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keycode.Escape:
                case Keycode.DpadLeft:
                    _closeDrawer();
                    e.Handled = true;
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Each row notifies the view model first and then acts. Rows that pass true to
            // NavigateTo (Regions, Information, Buses and the alert-device callback) open nothing
            // when the view model has no safe zones.
            var row = (DrawerRow)_adapter.GetItem(e.Position);
            switch (row.Type)
            {
                case DrawerRowType.CloseMainMenu:
                    _closeDrawer();
                    break;
                case DrawerRowType.Profile:
                    ViewModel.OnProfilePressed();
                    NavigateTo<SafeZoneUpdateProfileActivity>();
                    break;
                case DrawerRowType.Regions:
                    ViewModel.OnRegionsPressed();
                    NavigateTo<SelectRegionActivity>(true);
                    break;
                case DrawerRowType.Settings:
                    ViewModel.OnSettingsPressed();
                    NavigateTo<SettingsActivity>();
                    break;
                case DrawerRowType.AddOrganization:
                    ViewModel.OnSettingsPressed();
                    NavigateTo<SignUpSelectSafeZoneActivity>();
                    break;
                case DrawerRowType.ReportTip:
                    ViewModel.OnReportTipPressed();
                    // TipPage.Show runs on a thread-pool task. Its first callback opens the
                    // category list, and its second starts the composer for the chosen category.
                    Task.Run(async () =>
                    {
                        await TipPage.Show(Resolve<ITipClientService>().TipClient, () => NavigateTo<TipCategoryListActivity>(),
                                (category) =>
                                {
                                    TipComposerActivity.Start(category, Activity);
                                });
                    });
                    break;
                case DrawerRowType.Information:
                    ViewModel.OnInformationPressed();
                    NavigateTo<SafeZoneAppInformationActivity>(true);
                    break;
                case DrawerRowType.AlertDevices:
                    // Navigation is passed in as a callback, so the view model decides whether and
                    // when the alert-device screen opens.
                    ViewModel.OnAlertDevicesPressed(() => NavigateTo<AlertDevicesActivity>(true));
                    
                    break;
                case DrawerRowType.Buses:
                    ViewModel.OnBusesPressed();
                    NavigateTo<BusesActivity>(true);
                    break;
                case DrawerRowType.Notifications:
                    ViewModel.OnNotificationsPressed();
                    NavigateTo<HistoricalNotificationsActivity>();
                    break;
                case DrawerRowType.PrivacyPolicy:
                    ViewModel.OnPrivacyPolicyPressed();
                    NavigateTo<SafeZoneAppPrivacyPolicyActivity>();
                    break;
                case DrawerRowType.TermsAndConditions:
                    // No screen is opened here; the view model alone handles this row.
                    ViewModel.OnTermsAndConditionsPressed();
                    break;
                case DrawerRowType.SignOut:
                    ViewModel.OnSignOutPressed();
                    ShowSignOutDialog();
                    break;
                case DrawerRowType.Diagnostics:
                    ViewModel.OnDiagnosticsPressed();
                    NavigateTo<DiagnosticsActivity>();
                    break;
                case DrawerRowType.Feedback:
                    ViewModel.OnFeedbackPressed();
                    NavigateToFeedback();
                    break;
                case DrawerRowType.Version:
                    ViewModel.OnVersionPressed(true);
                    break;
                // Separator rows do nothing when tapped.
                case DrawerRowType.Seperator:
                    break;
                default:
                    // Any row type without a case here throws, so each new DrawerRowType needs its
                    // own case.
                    throw new InvalidOperationException("Unknown button type");
            }
        }

        /// <summary>
        /// Sign-out is handed to the hosting activity when it implements ISignOutDialogCallbacks;
        /// otherwise nothing happens.
        /// </summary>
        void ShowSignOutDialog()
        {
            if (Activity is ISignOutDialogCallbacks callbacks)
                callbacks.OnSignOutClick();
        }
    }
}
