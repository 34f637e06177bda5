/*
 * Describes a view model that raises property changes as events and observably, and that saves
 * itself to and restores itself from a store of named values. The store reads typed values by name
 * through try-getters and writes them by name, and its setters take nullable forms of the value
 * types.
 */
using System;
using System.ComponentModel;
using SolteLio.Reactive.ComponentModel;

namespace SolteLio.UI
{
    public interface IViewModel : IObservablePropertyChanged, INotifyPropertyChanged
    {
        void Restore([NotNull] IViewModelState state);
        void Save([NotNull] IViewModelState state);
    }

    public interface IViewModelState
    {
        bool TryGet([NotEmpty] string name, out bool value);
        bool TryGet([NotEmpty] string name, out string value);
        bool TryGet([NotEmpty] string name, out int value);
        bool TryGet([NotEmpty] string name, out long value);
        bool TryGet([NotEmpty] string name, out DateTimeOffset value);
        bool TryGet([NotEmpty] string name, out byte[] value);

        void Set([NotEmpty] string name, string value);
        void Set([NotEmpty] string name, bool? value);
        void Set([NotEmpty] string name, int? value);
        void Set([NotEmpty] string name, long? value);
        void Set([NotEmpty] string name, DateTimeOffset? value);
        void Set([NotEmpty] string name, byte[] value);
    }
}
