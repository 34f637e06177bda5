/*
 * Shows a section heading in a list row. CreateView inflates the general list row layout and keeps
 * its label, and OnBind writes the heading string into that label, so CreateView must run before
 * any bind.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using SolteLio.Data;
using SolteLio.Views;
using SolteLio;

namespace SafeZoneApp.UI.AlertDevices
{
    public class AlertDeviceHeadingViewHolder : ViewHolder<string>
    {
        private TextView _heading;

        public AlertDeviceHeadingViewHolder([NotNull] Context context, IBindingObject bindingObject)
            : base(context, bindingObject)
        {
        }

        public override View CreateView([NotNull] LayoutInflater inflater)
        {
            var view = inflater.Inflate(SafeZoneApp.Resource.Layout.GeneralListRow, null, false);
            _heading = view.FindViewById<TextView>(Resource.Id.button_label);
            return view;
        }

        protected override void OnBind(string viewModel)
        {
            _heading.Text = viewModel;
        }
    }
}
