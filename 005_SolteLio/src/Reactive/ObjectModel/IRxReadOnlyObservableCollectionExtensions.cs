/*
 * Builds read-only observable views of another observable collection: one in reverse order, and
 * one with each item projected by a selector. Each view copies the source's current items when it
 * is built. It then subscribes to the source's CollectionChanged stream and replays each Add,
 * Move, Remove, Replace and Reset on its own Collection, translating indexes where needed. The
 * subscription is kept in the view's Disposable.
 */
using System.Collections.Specialized;
using SolteLio.Collections.Generic;
using SolteLio.Annotations;

namespace SolteLio.Reactive.ObjectModel;

public static class IRxReadOnlyObservableCollectionExtensions
{
    public static RxReadOnlyObservableCollection<TSource> ReverseObservable<TSource>
            ([NotNull] this IRxReadOnlyObservableCollection<TSource> source)
    {
        Ensure.NotNull(source, nameof(source));

        return new ReversedObservableCollection<TSource>(source);
    }

    public static RxReadOnlyObservableCollection<TTarget> SelectObservable<TSource, TTarget>
            ([NotNull] this IRxReadOnlyObservableCollection<TSource> source,
             [NotNull, InstantHandle] Func<TSource, TTarget> selector)
    {
        Ensure.NotNull(source, nameof(source));
        Ensure.NotNull(selector, nameof(selector));

        return new SelectObservableCollection<TSource, TTarget>(source, selector);
    }

    /// <summary>
    /// Keeps the source only to read its Count, which Reverse needs to mirror indexes after the
    /// source has changed.
    /// </summary>
    private sealed class ReversedObservableCollection<TSource> : RxReadOnlyObservableCollection<TSource>
    {
        private readonly IRxReadOnlyObservableCollection<TSource> _source;

        public ReversedObservableCollection(IRxReadOnlyObservableCollection<TSource> source)
        {
            _source = source;
            Disposable.Add(source.CollectionChanged.Subscribe(OnSourceChanged));
            Collection.AddRange(source.Reverse());
        }

        private void OnSourceChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
            case NotifyCollectionChangedAction.Add:
                // Source [a,b,c] shows as [c,b,a]. Inserting x,y at 1 makes the source
                // [a,x,y,b,c], and Reverse(1,2) is 5-1-2=2. Inserting the reversed y,x at view
                // index 2 then gives [c,b,y,x,a].
                Collection.InsertRange(Reverse(e.NewStartingIndex, e.NewItems.Count),
                                       e.NewItems.Cast<TSource>().Reverse());
                break;
            case NotifyCollectionChangedAction.Move:
                // Both positions are mirrored using the block length, since a block's start in the
                // view is its end in the source. The event gives where the block now starts, while
                // MoveRange moving forward takes the index it goes before, a block further on.
                var oldStart = Reverse(e.OldStartingIndex, e.OldItems.Count);
                var newStart = Reverse(e.NewStartingIndex, e.OldItems.Count);
                Collection.MoveRange(oldStart, newStart > oldStart ? newStart + e.OldItems.Count : newStart,
                                     e.OldItems.Count);
                break;
            case NotifyCollectionChangedAction.Remove:
                // This mirrors against the view's own Count, which still holds the length from
                // before the removal. Removing 2 items at 1 from a 5-item source gives 5-1-2=2,
                // which drops view indexes 2 and 3.
                Collection.RemoveRange(Collection.Count - e.OldStartingIndex - e.OldItems.Count, e.OldItems.Count);
                break;
            case NotifyCollectionChangedAction.Replace:
                // Replace keeps the length, so Reverse maps the old start directly, and the new
                // items are reversed to keep view order.
                Collection.ReplaceRange(Reverse(e.OldStartingIndex, e.OldItems.Count), e.OldItems.Count,
                                        e.NewItems.Cast<TSource>().Reverse());
                break;
            case NotifyCollectionChangedAction.Reset:
                // Reset empties the view without reading the source again.
                Collection.Clear();
                break;
            }
        }

        /// <summary>
        /// Maps a block of count items starting at index in the source to the block's start in the
        /// view, using the source's current Count: index 0 with count 1 in a 4-item source gives 3.
        /// </summary>
        private int Reverse(int index, int count) => _source.Count - index - count;
    }

    /// <summary>
    /// Stores projected values, so the selector runs once per item when that item is added or
    /// replaced; indexes match the source one to one.
    /// </summary>
    private sealed class SelectObservableCollection<TSource, TTarget> : RxReadOnlyObservableCollection<TTarget>
    {
        private readonly Func<TSource, TTarget> _selector;

        public SelectObservableCollection(IRxReadOnlyObservableCollection<TSource> source,
                                          Func<TSource, TTarget> selector)
        {
            _selector = selector;
            Disposable.Add(source.CollectionChanged.Subscribe(OnSourceChanged));
            Collection.AddRange(source.Select(selector));
        }

        private void OnSourceChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
            case NotifyCollectionChangedAction.Add:
                Collection.InsertRange(e.NewStartingIndex, e.NewItems.Cast<TSource>().Select(_selector));
                break;
            case NotifyCollectionChangedAction.Move:
                // The count comes from NewItems; in a move it holds the same items as OldItems. As
                // in the reversed view, a forward move goes before the index one block further on.
                Collection.MoveRange(e.OldStartingIndex,
                                     e.NewStartingIndex > e.OldStartingIndex ? e.NewStartingIndex + e.NewItems.Count : e.NewStartingIndex,
                                     e.NewItems.Count);
                break;
            case NotifyCollectionChangedAction.Remove:
                Collection.RemoveRange(e.OldStartingIndex, e.OldItems.Count);
                break;
            case NotifyCollectionChangedAction.Replace:
                Collection.ReplaceRange(e.OldStartingIndex, e.OldItems.Count,
                                        e.NewItems.Cast<TSource>().Select(_selector));
                break;
            case NotifyCollectionChangedAction.Reset:
                Collection.Clear();
                break;
            }
        }
    }
}
