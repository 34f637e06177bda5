/*
 * Counts enable requests, running the start action when the count goes from zero to one and the
 * stop action when it returns to zero. Enable returns a disposable that calls Disable.
 */
using System;
using SolteLio.Threading;

namespace SolteLio.UI
{
    public class EnableToStartAdapter : DisposableObject
    {
        private readonly Action _startAction;
        private readonly Action _stopAction;
        private volatile int _enabledCount;

        public EnableToStartAdapter([NotNull] Action startAction, [NotNull] Action stopAction)
        {
            _startAction = startAction;
            _stopAction = stopAction;
        }

        public bool IsEnabled => _enabledCount > 0;

        public IDisposable Enable()
        {
            return Dispatchers.Main.Invoke(() =>
            {
                // Only the zero-to-one step starts: two Enable calls give counts 1 then 2, so the
                // start action runs once.
                if (++_enabledCount == 1)
                    _startAction();
                return Disposable.WithFinalizer(Disposable.Delegate(Disable));
            });
        }

        public void Disable()
        {
            Dispatchers.Main.Invoke(() =>
            {
                if (--_enabledCount == 0)
                    _stopAction();
            });
        }
    }
}
