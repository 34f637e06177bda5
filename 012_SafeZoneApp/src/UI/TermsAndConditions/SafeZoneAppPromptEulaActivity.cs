/*
 * Asks the user to accept or defer a changed end-user license agreement. OnCreate parses the
 * agreement from the "Eula" intent extra and registers it as a singleton in a container scope that
 * wraps only base.OnCreate, so resolution during base creation can supply it. OnBind ties the view
 * model's texts and defer-enabled flag to the layout's labels, and the three buttons either
 * forward to the view model or open the full agreement in SafeZoneAppViewEulaActivity. Accepting
 * or deferring closes the activity, and the back button does nothing, so one of those two choices
 * is needed to leave.
 */
using SolteLio.Applications.Common;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.UI;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;


namespace SafeZoneApp.UI.TermsAndConditions
{
    [Activity(
        Label = "@string/EulaActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SafeZoneAppPromptEulaActivity : SolteLioActivity<EulaPromptViewModel>
    {
        private View _acceptButton;
        private TextView _acceptButtonLabel;
        private View _deferButton;
        private TextView _deferButtonLabel;
        private TextView _eulaChangedLabel;
        private TextView _eulaDeferLabel;
        private TextView _eulaLinkLabel;


        private void OnAcceptPressed()
        {
            ViewModel.OnAcceptPressed();
            Finish();
        }


        /// <summary>
        /// Left empty so that back cannot dismiss the prompt without an accept or defer choice.
        /// </summary>
        public override void OnBackPressed()
        {
            //intentionally empty
        }


        protected override void OnBind()
        {
            UIHelper.Bind(ViewModel, x => x.AcceptButtonText, x => _acceptButtonLabel.Text = x);
            UIHelper.Bind(ViewModel, x => x.DeferButtonText, x => _deferButtonLabel.Text = x);
            UIHelper.Bind(ViewModel, x => x.IsDeferButtonEnabled, x => _deferButton.Enabled = x);
            UIHelper.Bind(ViewModel, x => x.DeferDescriptionText, x => _eulaDeferLabel.Text = x);
            UIHelper.Bind(ViewModel, x => x.EulaChangedLabelText, x => _eulaChangedLabel.Text = x);
            UIHelper.Bind(ViewModel, x => x.EulaUrlButtonText, x => _eulaLinkLabel.Text = x); 

            // The paired add and remove lambdas let UIHelper both attach each click handler and
            // later detach it.
            UIHelper.Subscribe(x => _acceptButton.Click += x, x => _acceptButton.Click -= x, (_, __) => OnAcceptPressed());
            UIHelper.Subscribe(x => _deferButton.Click += x, x => _deferButton.Click -= x, (_, __) => OnDeferPressed());
            UIHelper.Subscribe(x => _eulaLinkLabel.Click += x, x => _eulaLinkLabel.Click -= x, (_, __) => OnLinkPressed());
        }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            XSafeZoneUserEula eula = XFragment<XSafeZoneUserEula>.Parse(Intent.GetStringExtra("Eula"));

            // The scope spans only base.OnCreate, and the singleton registration r => eula returns
            // this one parsed instance.
            using (UIContainerScope.Using(x => x.Register(r => eula, UIContainerLifetime.Singleton)))
            {
                base.OnCreate(savedInstanceState);
            }

            SetContentView(Resource.Layout.PromptEulaPage);
            
            SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.MyToolbar));

            _acceptButton = FindViewById(Resource.Id.AcceptButton);
            _deferButton = FindViewById(Resource.Id.DeferButton);
            _acceptButtonLabel = _acceptButton.FindViewById<TextView>(Resource.Id.AcceptButtonLabel);
            _deferButtonLabel = _deferButton.FindViewById<TextView>(Resource.Id.DeferButtonLabel);
            _eulaChangedLabel = FindViewById<TextView>(Resource.Id.EulaChangedLabel);
            _eulaDeferLabel = FindViewById<TextView>(Resource.Id.EulaDeferLabel);
            _eulaLinkLabel = FindViewById<TextView>(Resource.Id.EulaUrlLabel);
        }


        private void OnDeferPressed()
        {
            ViewModel.OnDeferPressed();
            Finish();
        }


        private void OnLinkPressed()
        {
            // NewTask is set because the activity is started from the application context rather
            // than from this activity. The EULA address travels as intent data, which
            // SafeZoneAppViewEulaActivity reads as its Url.
            using (Intent intent = new Intent(this, typeof(SafeZoneAppViewEulaActivity)))
            {
                intent.SetFlags(ActivityFlags.NewTask);
                intent.SetData(Android.Net.Uri.Parse(ViewModel.EulaUrl));
                Application.Context.StartActivity(intent);
            }
        }
    }
}
