/*
 * Dialog fragment base that applies a subclass-chosen theme when created.
 */
using Android.OS;
using SolteLio.Fragment.App;

namespace SolteLio.UI
{
    public abstract class SolteLioDialogFragment : SolteLio.Fragment.App.DialogFragmentEx
    {
        /// <inheritdoc />
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle(0, GetTheme());
        }

        /// <summary>
        /// Returns the theme resource id passed to SetStyle in OnCreate.
        /// </summary>
        protected abstract int GetTheme();
    }
}
