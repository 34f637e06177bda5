/*
 * Tracks whether Google Play services are available. The field takes one check at construction,
 * and each instance then rechecks on a recurring task with a one-second interval, held in its
 * Disposable. The IsAvailable setter compares and stores under a lock and raises a
 * property-changed notification only when the value changed. The static Default instance throws if
 * disposed.
 */
using Android.Gms.Common;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using System;

namespace SolteLio.Gms.Common
{
    public class GoogleApiAvailabilityMonitor : ObservablePropertyObject
    {
        private readonly object _syncRoot = new object();
        private bool _isAvailable = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Android.App.Application.Context) == ConnectionResult.Success;

        public GoogleApiAvailabilityMonitor()
        {
            Disposable.Add(RecurringTask.StartNew(CheckAvailability, TimeSpan.FromSeconds(1)));
        }

        protected override void OnDisposing()
        {
            if (this == Default)
            {
                throw new InvalidOperationException("Cannot dispose default instance.");
            }

            base.OnDisposing();
        }

        public bool IsAvailable
        {
            get => this.Get(_syncRoot, ref _isAvailable);
            set
            {
                var notify = false;

                lock (_syncRoot)
                {
                    // The change test is made inside the lock, so of two writers storing the same
                    // new value only the first notifies. The notification itself is raised after
                    // the lock is released.
                    notify = _isAvailable != value;
                    _isAvailable = value;
                }

                if (notify)
                {
                    this.OnPropertyChanged(nameof(IsAvailable));
                }
            }
        }

        private void CheckAvailability()
        {
            IsAvailable = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Android.App.Application.Context) == ConnectionResult.Success;
        }
        public static readonly GoogleApiAvailabilityMonitor Default = new GoogleApiAvailabilityMonitor();
    }
}
