/*
 * Keeps a current location and a stream of location updates, and lets callers await the first
 * location that satisfies a predicate. Subclasses supply Current and push updates through
 * OnLocationChanged, which feeds a weak subject. That subject's Subscriber backs both
 * LocationChanged and GetLocationAsync. Disposing the provider disposes the subject.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Reactive.Subjects;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Geography
{
    public abstract class GeoLocationProvider : DisposableObject, IGeoLocationProvider
    {
        public static readonly GeoLocationProvider Null = new NullGeoLocationProvider();

        private readonly WeakSubject<GeoLocation> _locationChanged = new WeakSubject<GeoLocation>();

        public abstract GeoLocation Current { get; }

        protected override void OnDisposing()
        {
            using (_locationChanged)
            {
            }

            base.OnDisposing();
        }

        protected virtual void OnLocationChanged([NotNull] GeoLocation value)
        {
            _locationChanged.OnNext(value);
        }

        public IObservable<GeoLocation> LocationChanged => _locationChanged.Subscriber;

        public async Task<GeoLocation> GetLocationAsync([NotNull] Func<GeoLocation, bool> predicate, AsyncOptions asyncOptions = default)
        {
            // Current is checked first, so a location that already matches returns at once; a null
            // Current always falls through to waiting for a later update that matches.
            var location = Current;

            if (location != null && predicate(location))
                return location;

            return await _locationChanged.Subscriber.Where(predicate).NextAsync(asyncOptions).ConfigureAwait(false);
        }

        private class NullGeoLocationProvider : GeoLocationProvider
        {
            public override GeoLocation Current => null;
        }
    }
}
