using System;
using System.Linq;
using SolteLio;
using SolteLio.Data;
using Android.Content;
using Android.Views;
using SolteLio.Applications.SafeZoneApp.Screens.Notifications;
using SolteLio.Reactive.ObjectModel;
using SolteLio.Collections.Specialized;
using SolteLio.Widget;
using Object = Java.Lang.Object;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Extensions;

namespace SafeZoneApp.UI.HistoricalNotifications
{
	/// <summary>
	/// Adapter to present <c>IRxReadOnlyObservableCollection&lt;HistoricalNotificationsSectionViewModel&gt;</c>.
	/// </summary>
	public sealed class HistoricalNotificationsAdapter : BaseAdapterEx
	{
		private readonly IBindingObject _bindingObject;
		private readonly Context _context;
		private readonly LayoutInflater _inflater;
		private readonly IRxReadOnlyObservableCollection<HistoricalNotificationsSectionViewModel> _rootCollection;

		/// <summary>
		/// Initializes a new instance of the <see cref="HistoricalNotificationsAdapter"/> class. 
		/// </summary>
		/// <param name="context">The context to which this adapter will be attached.</param>
		/// <param name="rootCollection">The root collection for this adapter.</param>
		/// <exception cref="ArgumentException">Thrown if the supplied <paramref name="context"/> doesn't
		/// implement <see cref="IBindingObject"/>.</exception>
		public HistoricalNotificationsAdapter([NotNull] Context context,
			[NotNull] IRxReadOnlyObservableCollection<HistoricalNotificationsSectionViewModel> rootCollection)
		{
			_context = context;
			_inflater = LayoutInflater.FromContext(context);
			// The cast is kept and checked below so view holders can be given a binding object; a
			// context that is not one fails construction here rather than on first bind.
			_bindingObject = context as IBindingObject;
			_rootCollection = rootCollection;

			if (_bindingObject == null)
				throw new ArgumentException("Context must implement IBindingObject");

			// Subscribing before the first refresh means a change raised between the two still
			// triggers a rebuild of the nested subscriptions.
			Disposable.Add(_rootCollection.CollectionChanged.Subscribe(_ => OnRootCollectionChanged()));
			// Runs once up front so sections present at construction get their nested
			// subscriptions and the list is drawn without waiting for a change.
			OnRootCollectionChanged();
		}

		/// <summary>
		/// Releases the subscriptions to the nested collections.
		/// </summary>
		protected override void OnDisposing()
		{
			// Nested subscriptions live in their own container, replaced on every root change, so
			// they are released here separately from the base Disposable.
			_nestedSubscriptions.Dispose();
			base.OnDisposing();
		}

		/// <summary>
		/// Gets the count of items in the adapter.
		/// </summary>
		/// <remarks>
		/// This count includes all of the results.
		/// </remarks>
		public override int Count => _rootCollection.Count + _rootCollection
			.Select(x => x.ViewModels)
			.Sum(x => x.Count);

		/// <summary>
		/// Gets the number of view types. Since this adapter has two separate views, we return 2 here.
		/// </summary>
		public override int ViewTypeCount => 2;

		/// <summary>
		/// Gets a value indicating whether all items in the list are enabled.
		/// </summary>
		/// <returns><c>true</c> if all items are enabled.</returns>
		public override bool AreAllItemsEnabled() => false;

		/// <summary>
		/// Creates a <see cref="HistoricalNotificationsHeaderViewHolder"/> view.
		/// </summary>
		/// <param name="convertView">The existing view to convert.</param>
		/// <param name="row">The row to bind to this view.</param>
		/// <returns>The created view.</returns>
		private View CreateHeadingRow(View convertView, HistoricalNotificationsRow row)
		{
			HistoricalNotificationsHeaderViewHolder viewHolder;
			View view;

			if (convertView == null)
			{
				viewHolder = new HistoricalNotificationsHeaderViewHolder(_context, _bindingObject);
				// Holders are disposed with the adapter, since they are never released when a
				// recycled view is reused.
				Disposable.Add(viewHolder);

				view = viewHolder.CreateView(_inflater);
				view.Tag = viewHolder;
			}
			else
			{
				view = convertView;
				// Recycled views come back only for the same view type, so the Tag is always this
				// holder type.
				viewHolder = (HistoricalNotificationsHeaderViewHolder)view.Tag;
			}

			viewHolder.Attach(row.Heading);
			return view;
		}

		/// <summary>
		/// Creates a <see cref="HistoricalNotificationsRowViewHolder"/> view.
		/// </summary>
		/// <param name="convertView">The existing view to convert.</param>
		/// <param name="row">The row to bind to this view.</param>
		/// <returns>The created view.</returns>
		private View CreateNotificationRow(View convertView, HistoricalNotificationsRow row)
		{
			HistoricalNotificationsRowViewHolder viewHolder;
			View view;

			if (convertView == null)
			{
				viewHolder = new HistoricalNotificationsRowViewHolder(_context, _bindingObject);
				Disposable.Add(viewHolder);

				view = viewHolder.CreateView(_inflater);
				view.Tag = viewHolder;
			}
			else
			{
				view = convertView;
				viewHolder = (HistoricalNotificationsRowViewHolder)view.Tag;
			}

			viewHolder.Attach(row.Notification);
			return view;
		}

		/// <summary>
		/// Gets the <see cref="HistoricalNotificationsRow"/> at the specified <paramref name="position"/>.
		/// </summary>
		/// <param name="position">The position to get the item for.</param>
		/// <returns>A <see cref="Object"/> corresponding to the row.</returns>
		public override Object GetItem(int position) => GetTypedItem(position);

		/// <summary>
		/// Gets the ID of the row at the given <paramref name="position"/>.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>A value corresponding to the position.</returns>
		public override long GetItemId(int position) => position;

		/// <summary>
		/// Gets the view type for the given <paramref name="position"/>.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The view type.</returns>
		public override int GetItemViewType(int position) => (int)GetItemViewTypeCore(GetTypedItem(position));

		/// <summary>
		/// Gets a given <see cref="HistoricalNotificationsRow"/> from the list.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The item.</returns>
		public HistoricalNotificationsRow GetTypedItem(int position)
		{
			// Walks the sections subtracting each heading and its notifications. With sections of
			// 2 and 3 items, position 4 skips heading 0 and 2 items to reach heading 1 at 0
			// remaining.
			var itemPosition = position;
			foreach (var section in _rootCollection)
			{
				if (itemPosition == 0)
					return new HistoricalNotificationsRow() { Heading = section };
				--itemPosition;

				// An empty section yields only its heading row and falls through to the next
				// section.
				if (itemPosition < section.ViewModels.Count)
					return new HistoricalNotificationsRow() { Notification = section.ViewModels[itemPosition] };
				itemPosition -= section.ViewModels.Count;
			}

			// Reached for a negative position or one at or past Count.
			throw new Java.Lang.ArrayIndexOutOfBoundsException(position);
		}

		/// <summary>
		/// Gets the view to display when the user scrolls to a given item.
		/// </summary>
		/// <param name="position">The position being viewed.</param>
		/// <param name="convertView">An existing view that can be converted to show the data.</param>
		/// <param name="parent">The parent of the returned view.</param>
		/// <returns>The view to show.</returns>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var row = GetTypedItem(position);
			var rowType = GetItemViewTypeCore(row);
			if (rowType == HistoricalNotificationsRowType.Heading)
				return CreateHeadingRow(convertView, row);

			return CreateNotificationRow(convertView, row);
		}

		/// <summary>
		/// Gets a value indicating if the item at the specified position is enabled.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns><c>true</c> if the item is enabled; <c>false</c> otherwise.</returns>
		public override bool IsEnabled(int position)
		{
			var row = GetTypedItem(position);
			var rowType = GetItemViewTypeCore(row);
			// Heading rows are not clickable, which is why AreAllItemsEnabled returns false.
			return rowType != HistoricalNotificationsRowType.Heading;
		}

		/// <summary>
		/// Notifies if the data set has changed, gracefully handling exceptions.
		/// </summary>
		private void NotifyDataSetChangedSafe()
		{
			try
			{
				// Failures are logged instead of propagated so a faulty refresh does not break the
				// collection change notification that triggered it.
				NotifyDataSetChanged();
			}
			catch (Exception ex)
			{
				Tracer
					.For(this)
					.With(ex)
					.Error("Unexpected error triggering data set changed.");
			}
		}

		/// <summary>
		/// Occurs when the root collection changes.
		/// </summary>
		private void OnRootCollectionChanged()
		{
			// Collection changes can arrive after disposal; subscribing again then would leak
			// subscriptions nothing disposes.
			if (Disposable.IsDisposed)
				return;

			// Old section subscriptions are dropped before resubscribing so removed sections stop
			// triggering refreshes and kept ones are not subscribed twice.
			_nestedSubscriptions.Dispose();
			_nestedSubscriptions = new Disposable();

			foreach (var section in _rootCollection)
				_nestedSubscriptions.Add(section.ViewModels.CollectionChanged.Subscribe(_ =>
					{
						// Checked again inside the callback since a nested change may fire after
						// the adapter is disposed.
						if (Disposable.IsDisposed)
							return;

						NotifyDataSetChangedSafe();
					}));

			NotifyDataSetChangedSafe();
		}

		/// <summary>
		/// Gets the type of row.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <returns>The type.</returns>
		private static HistoricalNotificationsRowType GetItemViewTypeCore(HistoricalNotificationsRow row)
		{
			// A row is a heading exactly when Heading is set; GetTypedItem never sets both
			// properties.
			if (row.Heading != null)
				return HistoricalNotificationsRowType.Heading;

			return HistoricalNotificationsRowType.Notification;
		}

		#region Fields

		private Disposable _nestedSubscriptions = new Disposable();

		#endregion
	}
}
