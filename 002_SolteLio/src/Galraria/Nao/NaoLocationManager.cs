/*
 * Abstract NAO location manager that turns site entry and exit notifications from subclasses into
 * observable streams. It also decodes altitudes into floor levels. Subclasses call OnEnteredSite
 * and OnExitedSite, and each call logs the site name before publishing it on the matching weak
 * subject. Disposal releases both subjects before the base service is disposed.
 */
using SolteLio.Diagnostics;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;
using System;

namespace SolteLio.Galraria.Nao
{
    [CancelAsync]
    public abstract class NaoLocationManager : NaoService, INaoLocationManager
    {
        private readonly WeakSubject<string> _enteredSite = new WeakSubject<string>();
        private readonly WeakSubject<string> _exitedSite = new WeakSubject<string>();

        public abstract string ApiKey { get; }

        public abstract string DatabaseVersions { get; }

        /// <summary>
        /// The nested using blocks dispose _exitedSite first and then _enteredSite, before base
        /// disposal runs.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_enteredSite)
            using (_exitedSite)
            {
            }

            base.OnDisposing();
        }

        /// <summary>
        /// Treats an altitude as a floor only when it is a multiple of 5, within a double.Epsilon
        /// tolerance, and returns altitude / 5. For example, 10.0 gives 2 and 7.5 gives null. A
        /// null altitude also gives null.
        /// </summary>
        protected int? DecodeFloorLevel(double? altitude)
        {
            return altitude.HasValue && (altitude.Value % 5.0).TolerantEquals(0.0, double.Epsilon)
                ? (int)(altitude.Value / 5.0)
                : default(int?);
        }

        protected void OnEnteredSite(string name)
        {
            this.For(nameof(OnEnteredSite)).Verbose($"NAO entered site: {name}.");

            _enteredSite.OnNext(name);
        }

        protected void OnExitedSite(string name)
        {
            this.For(nameof(OnExitedSite)).Verbose($"NAO exited site: {name}.");

            _exitedSite.OnNext(name);
        }

        public IObservable<string> EnteredSite => _enteredSite.Subscriber;

        public IObservable<string> ExitedSite => _exitedSite.Subscriber;
    }
}
