/*
 * Shows a text chat row: CreateView inflates the row and keeps the message, sender and timestamp
 * views, which SetViewValues fills from a MessageEventViewModel.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.SafeZoneApp.Screens.Messages;
using SolteLio.Data;
using SolteLio.Views;
using SolteLio;

namespace SafeZoneApp.UI.Chat
{
	public class ChatHistoryViewHolder : ViewHolder<MessageEventViewModel>, IChatRowViewHolder
	{
		private TextView _message;
		private TextView _sender;
		private TextView _timestamp;

		public ChatHistoryViewHolder([NotNull] Context context, [NotNull] IBindingObject bindingObject)
			: base(context, bindingObject)
		{
		}

		public override View CreateView([NotNull] LayoutInflater inflater)
		{
			var view = inflater.Inflate(Resource.Layout.ChatHistoryRowView, null, false);
			_message = view.FindViewById<TextView>(Resource.Id.ChatHistoryMessageText);
			_sender = view.FindViewById<TextView>(Resource.Id.ChatHistorySenderText);
			_timestamp = view.FindViewById<TextView>(Resource.Id.ChatHistoryTimestampText);
			return view;
		}

		/// <summary>
		/// The adapter only sends message events here. Another model type would throw
		/// InvalidCastException, and the divider flag is not used.
		/// </summary>
		public void SetViewValues(object model, bool dividerVisible)
		{
			var messageModel = (MessageEventViewModel) model;
			_sender.Text = messageModel.SenderName;
			_timestamp.Text = messageModel.Timestamp;
			_message.Text = messageModel.Text;
		}
	}
}
