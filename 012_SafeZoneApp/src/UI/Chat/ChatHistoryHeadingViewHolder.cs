/*
 * Shows a heading row: CreateView inflates the layout and keeps its text and divider views, and
 * SetViewValues fills the text and sets whether the divider shows.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using SolteLio.Data;
using SolteLio.Views;
using SolteLio;

namespace SafeZoneApp.UI.Chat
{
	public sealed class ChatHistoryHeadingViewHolder : ViewHolder<string>, IChatRowViewHolder
	{
		private View _divider;
		private TextView _heading;

		public ChatHistoryHeadingViewHolder([NotNull] Context context, IBindingObject bindingObject, bool dividerVisible=true)
			: base(context, bindingObject)
		{
		}

		public override View CreateView([NotNull] LayoutInflater inflater)
		{
			var view = inflater.Inflate(Resource.Layout.ChatHistoryHeadingRowView, null, false);
			_heading = view.FindViewById<TextView>(Resource.Id.ChatHistoryHeadingText);
			_divider = view.FindViewById(Resource.Id.ChatHistoryHeadingDivider);
			return view;
		}

		void IChatRowViewHolder.SetViewValues(object model, bool dividerVisible)
		{
			_heading.Text = (string) model;
			// Invisible, unlike Gone, keeps the divider's space, so headings keep the same height
			// with or without it.
			_divider.Visibility = dividerVisible ? ViewStates.Visible : ViewStates.Invisible;
		}
	}
}
