/*
 * Gives observable property objects a fault state: one protected Faultable instance holds it, and
 * IsFaulted, OnFaulted and ThrowIfFaulted all delegate to that instance.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Reactive.ComponentModel
{
    public class FaultableObservablePropertyObject : ObservablePropertyObject, IFaultable
    {
        protected Faultable Faultable { get; } = new Faultable();

        protected void ThrowIfFaulted()
        {
            Faultable.ThrowIfFaulted(this);
        }

        #region IFaultable Members

        public void OnFaulted([NotNull] Action<AggregateException> action)
        {
            Faultable.OnFaulted(action);
        }

        public bool IsFaulted => Faultable.IsFaulted;

        #endregion
    }
}
