using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using System.Threading.Tasks;

namespace SolteLio.Telephony
{
    /// <summary>
    /// Base of a platform's telephony: a number can be called when telephony is enabled and the
    /// platform finds the number valid.
    /// </summary>
    public abstract class TelephonyProvider : ObservablePropertyObject, ITelephonyProvider
    {
        public abstract bool IsEnabled { get; }

        public abstract Task CallNumberAsync(string number, AsyncOptions<CallProgressInfo> asyncOptions);

        public virtual bool CanCallNumber(string number) => IsEnabled && IsValidNumber(number);

        public abstract bool IsValidNumber(string number);
    }
}
