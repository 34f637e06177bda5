/*
 * Caches the checkbox, progress indicator and label of one inflated row view, and forwards
 * checkbox clicks to whatever action the currently attached UserGroupRow installed.
 */
using System;
using Android.Views;
using Android.Widget;
using Java.Lang;
using SolteLio;


namespace SafeZoneApp.UI.UserGroups
{
    public class UserGroupViewHolder : Java.Lang.Object
    {
        public UserGroupViewHolder([NotNull] View view)
        {
            CheckBox = view.FindViewById<CheckBox>(Resource.Id.Checkbox);
            Progress = view.FindViewById(Resource.Id.ProgressIndicator);
            Label = view.FindViewById<TextView>(Resource.Id.UserGroupLabel);

            // A layout without a checkbox gets null here and the click hookup is skipped. The
            // handler is attached once per view, not once per row.
            if (CheckBox != null)
            {
                CheckBox.Click += (sender, args) => OnCheckBoxClicked();
            }
        }


        public CheckBox CheckBox { get; }


        public UserGroupRow CurrentRow { get; set; }


        public TextView Label { get; set; }


        public Action OnCheckboxClickedAction { get; set; }


        public View Progress { get; }


        private void OnCheckBoxClicked()
        {
            OnCheckboxClickedAction?.Invoke();
        }
    }
}
