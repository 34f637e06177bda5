/*
 * Counts nested Enable calls so that subclasses get OnEnabled when the count goes from zero to one
 * and OnDisabled when the last returned handle is disposed. Both count changes run inside
 * Dispatcher.Invoke. Refresh calls OnRefresh directly, and the constructor also routes
 * RefreshDiagnosticsRequested events from the event broker to OnRefresh.
 */
using System;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Base class which provides common behavior for diagnostics services and a wrapper around EventBroker event registration.
    /// </summary>
    [ObservableObject]
    public abstract class DiagnosticsService : Service, IDiagnosticsService
    {
        private volatile int _enableCount;
        
        protected DiagnosticsService([NotNull] IEventBrokerService eventBrokerService)
        {
            this.Listen<Events.RefreshDiagnosticsRequested>(eventBrokerService.EventBroker, OnRefreshDiagnosticsRequested);
        }

        protected bool IsEnabled => _enableCount > 0;

        private void Disable()
        {
            Dispatcher.Invoke(() =>
            {
                if (--_enableCount == 0)
                {
                    OnDisabled();
                }
            });
        }

        protected virtual void OnDisabled()
        {
        }

        protected virtual void OnEnabled()
        {
        }

        protected virtual void OnRefresh()
        {
        }

        private void OnRefreshDiagnosticsRequested()
        {
            OnRefresh();
        }

        public IDisposable Enable()
        {
            return Dispatcher.Invoke(() =>
            {
                // Two Enable calls take the count 0→1→2 and fire OnEnabled once; disposing both
                // handles takes it 2→1→0 and fires OnDisabled once.
                if (++_enableCount == 1)
                {
                    OnEnabled();
                }
                
                // The returned handle runs Disable when it is disposed, so each caller ends its
                // own enable by disposing it.
                return Disposable.Delegate(Disable); 
            });
        }

        public void Refresh()
        {
            OnRefresh();
        }
    }
}
