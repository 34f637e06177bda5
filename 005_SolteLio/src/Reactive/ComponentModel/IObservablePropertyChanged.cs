/*
 * Exposes property changes as an observable stream of strings instead of an event, which
 * implementers inherit through PostSharp.
 */
using PostSharp.Extensibility;
using System;

namespace SolteLio.Reactive.ComponentModel
{
    [HasInheritedAttribute]
    public interface IObservablePropertyChanged
    {
        IObservable<string> PropertyChanged { get; }
    }
}
