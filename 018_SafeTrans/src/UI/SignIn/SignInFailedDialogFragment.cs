/*
 * Alert shown after a failed sign-in, choosing its text from the SASL failure it was given. The
 * constructor stores the failure as XML text in the fragment arguments, and OnCreate parses it
 * back into a failure object. Because of this, the failure survives the system recreating the
 * fragment through the parameterless constructor. An account-disabled condition gives the
 * account-locked text, and any other or missing failure gives the invalid sign-in text.
 */
using System;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using SolteLio;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Net;
using SolteLio.UI;
using Boolean = System.Boolean;
using Object = Java.Lang.Object;
using AndroidX.Preference;

namespace SafeTrans.UI.SignIn
{
    public class SignInFailedDialogFragment : SolteLioDialogFragment
    {
        public const string FailureName = "failure";

        private XSaslFailure _failure;

        /// <summary>
        /// A null failure leaves Arguments unset, which later yields the invalid sign-in message.
        /// </summary>
        public SignInFailedDialogFragment(XSaslFailure failure)
        {
            if (failure != null)
            {
                var bundle = new Bundle();
                bundle.PutString(FailureName, failure.ToString());
                Arguments = bundle;
            }
        }

        /// <summary>
        /// The system recreates fragments through a public parameterless constructor and restores
        /// the arguments bundle with it, so this constructor is needed.
        /// </summary>
        public SignInFailedDialogFragment()
        {
        }

        protected override int GetTheme() => Resource.Style.SolteLioTheme_Light_Dialog_Alert;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var failure = Arguments?.GetString(FailureName);
            if (failure != null)
            {
                // The stored string is parsed as XML and converted back to a failure, so its
                // condition can be tested in OnCreateDialog.
                _failure = (XSaslFailure)XElement.Parse(failure);
            }
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder dialog = new AndroidX.AppCompat.App.AlertDialog.Builder(new ContextThemeWrapper(Activity, GetTheme()));

            // A null failure makes this test false, so the invalid sign-in text is shown.
            if (_failure?.ConditionEquals(XSaslErrors.AccountDisabled) ?? false)
            {
                dialog.SetTitle(Resource.String.accountLocked_title);
                dialog.SetMessage(Resource.String.accountLocked_message);
            }
            else
            {
                dialog.SetTitle(Resource.String.invalid_title); 
                dialog.SetMessage(Resource.String.invalid_message); 
            }

            dialog.SetPositiveButton(Resource.String.ok, (sender, args) => Dismiss());

            dialog.SetCancelable(true);

            return dialog.Create();
        }
    }
}
