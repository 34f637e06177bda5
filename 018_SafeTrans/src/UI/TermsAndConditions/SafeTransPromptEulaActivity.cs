/*
 * Presents an end-user licence agreement that arrives as XML in the intent and lets the user
 * accept it or defer it. OnCreate parses the agreement, registers it in a UI container scope while
 * the base class is created, and then looks up the buttons and labels. OnBind copies view-model
 * texts into those labels and routes clicks: accept and defer report to the view model and then
 * close the activity, while the link opens the agreement page in SafeTransViewEulaActivity.
 */
using System;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.App;
using Android.Runtime;
using Android.Widget;
using SolteLio.Applications.Common;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.UI;
using View = Android.Views.View;

namespace SafeTrans.UI.TermsAndConditions
{
    [Activity(Label = "@string/EulaActivityTitle", Theme = "@style/SolteLioTheme.Light", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Icon = "@drawable/ic_safetrans", RoundIcon = "@drawable/ic_safetrans_round")]
    public class SafeTransPromptEulaActivity : SolteLioActivity<EulaPromptViewModel>
    {
        private View _acceptButton;
        private TextView _acceptButtonLabel;
        private View _deferButton;
        private TextView _deferButtonLabel;
        private TextView _eulaChangedLabel;
        private TextView _eulaDeferLabel;
        private TextView _eulaLinkLabel;

        /// <summary>
        /// The base method is not called, so the back key does nothing and accept or defer are the
        /// only ways to leave this screen.
        /// </summary>
        [Obsolete("Should be updated to use the back button dispatcher: https://developer.android.com/guide/navigation/navigation-custom-back#activity_onbackpressed")]
        public override void OnBackPressed()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var eulaStringXml = Intent.GetStringExtra("Eula");
            var eula = SolteLio.Messaging.XFragment<XSafeZoneUserEula>.Parse(eulaStringXml);

            // The agreement is registered as a singleton only for the duration of base.OnCreate;
            // the scope is disposed as soon as that call returns.
            using (UIContainerScope.Using(x => x.Register(eula, UIContainerLifetime.Singleton)))
                base.OnCreate(savedInstanceState);

            // The view fields are assigned from here on, and the bindings and click handlers in
            // OnBind use them without null checks.
            SetContentView(Resource.Layout.safetrans_eula_prompt_layout);
            SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.mainToolbar)!);

            _acceptButton = FindViewById(Resource.Id.acceptButton)!;
            _deferButton = FindViewById(Resource.Id.deferButton)!;

            // The label views are searched inside their button containers, not the whole layout.
            _acceptButtonLabel = _acceptButton.FindViewById<TextView>(Resource.Id.acceptButtonText)!;
            _deferButtonLabel = _deferButton.FindViewById<TextView>(Resource.Id.deferButtonText)!;

            _eulaChangedLabel = FindViewById<TextView>(Resource.Id.eulaChangedLabel)!;
            _eulaDeferLabel = FindViewById<TextView>(Resource.Id.eulaDeferLabel)!;
            _eulaLinkLabel = FindViewById<TextView>(Resource.Id.eulaLink)!;
        }

        protected override void OnBind()
        {
            UIHelper.Bind(ViewModel, x => nameof(x.AcceptButtonText), x => x.AcceptButtonText, x => _acceptButtonLabel.Text = x);
            UIHelper.Bind(ViewModel, x => nameof(x.DeferButtonText), x => x.DeferButtonText, x => _deferButtonLabel.Text = x);
            // The binding only toggles whether the defer button can be clicked; the accept button
            // has no such binding.
            UIHelper.Bind(ViewModel, x => nameof(x.IsDeferButtonEnabled), x => x.IsDeferButtonEnabled, x => _deferButton.Enabled = x);
            UIHelper.Bind(ViewModel, x => nameof(x.DeferDescriptionText), x => x.DeferDescriptionText, x => _eulaDeferLabel.Text = x);
            UIHelper.Bind(ViewModel, x => nameof(x.EulaChangedLabelText), x => x.EulaChangedLabelText, x => _eulaChangedLabel.Text = x);
            UIHelper.Bind(ViewModel, x => nameof(x.EulaUrlButtonText), x => x.EulaUrlButtonText, x => _eulaLinkLabel.Text = x);

            // Subscribe receives both the add and the remove delegate, so the UIHelper can detach
            // each handler later.
            UIHelper.Subscribe(x => _acceptButton.Click += x, x => _acceptButton.Click -= x, (_, _) => OnAcceptPressed());
            UIHelper.Subscribe(x => _deferButton.Click += x, x => _deferButton.Click -= x, (_, _) => OnDeferPressed());
            UIHelper.Subscribe(x => _eulaLinkLabel.Click += x, x => _eulaLinkLabel.Click -= x, (_, _) => OnLinkPressed());
        }

        private void OnAcceptPressed()
        {
            ViewModel.OnAcceptPressed();
            // The choice is reported to the view model before the activity closes.
            Finish();
        }

        private void OnDeferPressed()
        {
            ViewModel.OnDeferPressed();
            Finish();
        }

        private void OnLinkPressed()
        {
            // Starting an activity from the application context rather than from an activity
            // requires the NewTask flag set below.
            var context = global::Android.App.Application.Context;
            using (var intent = new Intent(this, typeof(SafeTransViewEulaActivity)))
            {
                intent.SetFlags(ActivityFlags.NewTask);
                // The URL travels as the intent data, which SafeTransViewEulaActivity reads back
                // through DataString.
                intent.SetData(global::Android.Net.Uri.Parse(ViewModel.EulaUrl));
                context.StartActivity(intent);
            }
        }
    }
}
