using Android.App;
using Android.Content;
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
    }
}
