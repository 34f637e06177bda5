/*
 * Feeds a list view with one heading row followed by the room's chat events. Row 0 is a heading
 * string from resources, and row n maps to history item n − 1. Each row's model picks one of three
 * view holders, and the holder is stored in the row view's Tag so recycled views reuse it. Changes
 * to the history collection refresh the list, and no row can be selected.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using SolteLio.Widget;
using SolteLio.Data;
using SolteLio.Applications.SafeZoneApp.Screens.Messages;
using SolteLio.Reactive.ObjectModel;
using SolteLio;

namespace SafeZoneApp.UI.Chat
{
	public class ChatHistoryAdapter : BaseAdapterEx
	{
		private readonly IBindingObject _bindingObject;
		private readonly IRxReadOnlyObservableCollection<MessageEventViewModel> _chatHistory;
		private readonly Context _context;
		private readonly LayoutInflater _inflater;

		public ChatHistoryAdapter([NotNull] Context context, [NotNull] IRxReadOnlyObservableCollection<MessageEventViewModel> chatHistory)
		{
			_inflater = LayoutInflater.FromContext(context);
			_bindingObject = context as IBindingObject;
			_context = context;
			_chatHistory = chatHistory;

			Disposable.Add
			(
				_chatHistory.CollectionChanged.Subscribe(OnCollectionChanged)
			);

			// View holders are built with the context as their binding object, so a context that
			// is not one throws ArgumentException.
			if (_bindingObject == null)
			{
				throw new System.ArgumentException("Context must implement IBindingObject");
			}
		}

		public override int Count
		{
			// The extra row is the heading, so an empty history still gives a Count of 1.
			get { return _chatHistory.Count + 1; }
		}

		public override int ViewTypeCount
		{
			// The three types are 0 for heading and text rows, 1 for messages and 2 for images,
			// and they must match GetItemViewType.
			get { return 3; }
		}

		public override bool AreAllItemsEnabled()
		{
			return false;
		}

		/// <summary>
		/// Events that are neither message nor image reach here as their Text string, so they get a
		/// heading holder. Each holder is registered with the adapter's Disposable.
		/// </summary>
		private IChatRowViewHolder CreateRowViewHolder(object model)
		{
			IChatRowViewHolder rowViewHolder;
			switch (model)
			{
				case string _:
					rowViewHolder = new ChatHistoryHeadingViewHolder(_context, _bindingObject, false);
					break;

				case MessageEventViewModel chatModel when chatModel.IsMessage:
					rowViewHolder = new ChatHistoryViewHolder(_context, _bindingObject);
					break;

				case MessageEventViewModel chatModel when chatModel.IsImage:
					rowViewHolder = new ChatHistoryImageViewHolder(_context, _bindingObject);
					break;

				default:
					throw new System.NotImplementedException("ChatHistoryAdapter.CreateRowViewHolder does not support " + model.ToString());
			}
			Disposable.Add(rowViewHolder);
			return rowViewHolder;
		}

		public override Java.Lang.Object GetItem(int position)
		{
			var model = GetRowModel(position);
			// C# strings are not Java objects, so text rows are wrapped in Java.Lang.String; a
			// model that is not a Java object gives null.
			return model as Java.Lang.Object ?? (model is string text ? new Java.Lang.String(text) : null);
		}

		public override long GetItemId(int position)
		{
			// The id is the position, so ids shift whenever events are inserted before a row.
			return position;
		}

		public override int GetItemViewType(int position)
		{
			switch (GetRowModel(position))
			{
				case MessageEventViewModel chatModel when chatModel.IsMessage:
					return 1;

				case MessageEventViewModel chatModel when chatModel.IsImage:
					return 2;

				default:
					return 0;
			}
		}

		/// <summary>
		/// For example, position 3 returns _chatHistory[2], or that event's Text when it is neither
		/// image nor message.
		/// </summary>
		public object GetRowModel(int position)
		{
			if (position == 0)
			{
				return _context.Resources.GetString(Resource.String.ChatHistoryHeading);
			}
			var chatModel = _chatHistory[position - 1];
			return chatModel.IsImage || chatModel.IsMessage ? (object) chatModel : chatModel.Text;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var model = GetRowModel(position);
			// Reuse relies on the list passing back a convertView of the same view type, whose Tag
			// already holds the matching holder.
			var viewHolder = (IChatRowViewHolder) convertView?.Tag ?? CreateRowViewHolder(model);
			var view = convertView ?? viewHolder.CreateView(_inflater);
			view.Tag = (Java.Lang.Object) viewHolder;
			// Only the top heading at position 0 gets dividerVisible false.
			viewHolder.SetViewValues(model, position != 0);
			return view;
		}

		public override bool IsEnabled(int position)
		{
			return false;
		}

		private void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
			NotifyDataSetChanged();
		}

	}
}
