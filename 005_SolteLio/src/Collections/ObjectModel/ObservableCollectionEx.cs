/*
 * Extends ObservableCollection with bulk add, insert, move, remove and replace. Each changes the
 * underlying Items list directly and then raises one CollectionChanged event for the whole range
 * instead of one per element. Every method except MoveRange also raises PropertyChanged for
 * "Count" and "Item[]", the names ObservableCollection uses for its own count and indexer.
 * Incoming sequences are copied to arrays first, so the list change and the event use the same
 * snapshot.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PostSharp.Patterns.Contracts;
using SolteLio.Collections.Generic;

namespace SolteLio.Collections.ObjectModel
{
	public class ObservableCollectionEx<T> : ObservableCollection<T>
	{
		#region Constructors

		public ObservableCollectionEx()
		{
		}

		public ObservableCollectionEx(IEnumerable<T> collection) : base(collection)
		{
		}

		public ObservableCollectionEx(List<T> list) : base(list)
		{
		}

		#endregion

		#region Methods

		public void AddRange([NotNull]IEnumerable<T> items)
		{
			Validate.Argument.IsNotNull(nameof(items), items);

			// ToArray reads the sequence once. The index is taken before adding, so the event
			// reports where the first new item landed, e.g. 3 when the list held three items.
			var itemsArray = items.ToArray();
			var index = Items.Count;

			Items.AddRange(itemsArray);

			OnPropertyChanged(new PropertyChangedEventArgs("Count"));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));

			OnCollectionChanged(
				new NotifyCollectionChangedEventArgs(
					NotifyCollectionChangedAction.Add,
					itemsArray,
					index));
		}

		public void InsertRange([GreaterThanOrEqualTo(0)]int index, [NotNull]IEnumerable<T> items)
		{
			Validate.Argument.IsNotNegative(nameof(index), index);
			Validate.Argument.IsNotNull(nameof(items), items);

			var itemsArray = items.ToArray();
			var count = 0;

			// count++ shifts each insert one slot further on, so [X,Y] inserted at index 1 of
			// [A,B] gives [A,X,Y,B], keeping the input order.
			itemsArray.ForEach(x => Items.Insert(index + count++, x));

			OnPropertyChanged(new PropertyChangedEventArgs("Count"));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));

			OnCollectionChanged(
				new NotifyCollectionChangedEventArgs(
					NotifyCollectionChangedAction.Add,
					itemsArray,
					index));
		}

		public void MoveRange([GreaterThanOrEqualTo(0)]int oldIndex, [GreaterThanOrEqualTo(0)]int newIndex, [GreaterThanOrEqualTo(0)]int count)
		{
			Validate.Argument.IsNotNegative(nameof(oldIndex), oldIndex);
			Validate.Argument.IsNotNegative(nameof(newIndex), newIndex);
			Validate.Argument.IsNotNegative(nameof(count), count);

			// Both checks run before the early returns, so bad arguments throw even for a zero
			// count or equal indices.
			Validate.Argument.IsWithinCollection(nameof(Items), Items, nameof(oldIndex), oldIndex, nameof(count), count);
			Validate.Argument.IsInsideInclusiveBounds(nameof(newIndex), newIndex, 0, Items.Count);

			if (count == 0)
				return;

			if (oldIndex == newIndex)
				return;

			var movedItems = new List<T>();

			for (var j = 0; j < count; j++)
			{
				// When moving back, the source walks forward from oldIndex and each item is
				// inserted after the previous one. When moving forward, the next item always
				// slides into oldIndex and is inserted just before newIndex. E.g. [A,B,C,D,E] with
				// old 0, count 2 and new 4 gives [C,D,A,B,E], and the event's new start is 4 - 2 =
				// 2.
				var sourceIndex = newIndex <= oldIndex ? oldIndex + j : oldIndex;
				var item = Items[sourceIndex];

				Items.RemoveAt(sourceIndex);

				if (newIndex <= oldIndex)
				{
					Items.Insert(newIndex + j, item);
				}
				else
				{
					Items.Insert(newIndex - 1, item);
				}

				movedItems.Add(item);
			}

			// All moved items go into one Move event; listeners get the start index where the
			// items now sit and the old start index.
			OnCollectionChanged(
				new NotifyCollectionChangedEventArgs(
					NotifyCollectionChangedAction.Move,
					movedItems.ToArray(),
					newIndex <= oldIndex ? newIndex : newIndex - count,
					oldIndex));
		}

		public void RemoveRange([GreaterThanOrEqualTo(0)]int index, [GreaterThanOrEqualTo(0)]int count)
		{
			Validate.Argument.IsNotNegative(nameof(index), index);
			Validate.Argument.IsNotNegative(nameof(count), count);

			Validate.Argument.IsWithinCollection(nameof(Items), Items, nameof(index), index, nameof(count), count);

			if (count == 0)
				return;

			var removedItems = new List<T>();

			for (var j = 0; j < count; j++)
				removedItems.Add(Items[index + j]);

			// The items are copied out before removal because the Remove event carries them.
			Items.RemoveRange(index, count);

			OnPropertyChanged(new PropertyChangedEventArgs("Count"));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));

			OnCollectionChanged(
				new NotifyCollectionChangedEventArgs(
					NotifyCollectionChangedAction.Remove,
					removedItems.ToArray(),
					index));
		}

		public void ReplaceRange(
			[GreaterThanOrEqualTo(0)]int index,
			[GreaterThanOrEqualTo(0)]int count,
			[NotNull]IEnumerable<T> items)
		{
			Validate.Argument.IsNotNegative(nameof(index), index);
			Validate.Argument.IsNotNegative(nameof(count), count);
			Validate.Argument.IsNotNull(nameof(items), items);

			Validate.Argument.IsWithinCollection(nameof(Items), Items, nameof(index), index, nameof(count), count);

			// There is no early return on a zero count here, so ReplaceRange(i, 0, items) inserts
			// the items at i and raises a Replace event with an empty old list.
			var itemsArray = items.ToArray();
			var removedItems = new List<T>();

			for (var j = 0; j < count; j++)
				removedItems.Add(Items[index + j]);

			Items.RemoveRange(index, count);

			var bump = 0;

			itemsArray.ForEach(x => Items.Insert(index + bump++, x));

			OnPropertyChanged(new PropertyChangedEventArgs("Count"));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));

			OnCollectionChanged(
				new NotifyCollectionChangedEventArgs(
					NotifyCollectionChangedAction.Replace,
					itemsArray,
					removedItems,
					index));
		}
		#endregion
	}
}
