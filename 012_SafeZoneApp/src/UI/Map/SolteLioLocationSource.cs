using Android.Locations;
using Android.Gms.Maps;
using SolteLio.Geography;
using Android.Gms.Location;
using SolteLio.Threading.Tasks;
using System;
using Android.Runtime;
using System.Diagnostics;
using SolteLio.Diagnostics;
using SolteLio;

namespace SafeZoneApp.UI.Map
{
    /// <summary>
    /// An <see cref="Android.Gms.Maps.ILocationSource"/> implementation that receives locations
    /// from a SolteLio <see cref="IGeoLocationProvider"/> and provides it to a <see cref="GoogleMap"/>.
    /// </summary>
    public class SolteLioLocationSource : Java.Lang.Object, ILocationSource, Android.Gms.Location.ILocationListener
    {
        /// <summary>
        /// Each location change is split into AnimationInterval steps, one every AnimationDelay ms:
        /// 100 steps of 20 ms, so about 2 s per move if timing is exact.
        /// </summary>
        private const int AnimationDelay = 20, AnimationInterval = 100;
        private readonly IGeoLocationProvider _geoLocationProvider;

        IDisposable _subscription;
        ILocationSourceOnLocationChangedListener _listener;
        Location _currentLocation, _toLocation, _fromLocation;

        private bool _active;

        // Guards the animation state so only one frame loop runs at a time.
        private readonly object _animationLock = new object();
        private bool _animating;

        /// <summary>
        /// Steps current by factor but snaps to goal once within one step, so the last frame lands
        /// exactly on the target instead of overshooting. Example: current 0.95, factor 0.1, goal
        /// 1.0 gives 1.0.
        /// </summary>
        static float AnimateFrameBetween(float current, float factor, float goal)
        {
            return Math.Abs(goal - current) < Math.Abs(factor) ? goal : current + factor;
        }
        static double AnimateFrameBetween(double current, double factor, double goal)
        {
            return Math.Abs(goal - current) < Math.Abs(factor) ? goal : current + factor;
        }
        static long AnimateFrameBetween(long current, long factor, long goal)
        {
            return Math.Abs(goal - current) < Math.Abs(factor) ? goal : current + factor;
        }

        /// <summary>
        /// Creates an android location from a <see cref="GeoLocation"/> instance.
        /// </summary>
        private static Location CreateLocation(GeoLocation location)
        {
            // Return null if location is null
            if (location == null)
                return null;

            // Accuracy becomes 0 when the source has none; bearing is set only if present so
            // HasBearing stays false otherwise.
            var androidLocation = new Location(string.Empty)
            {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Accuracy = (float)location.HorizontalAccuracy.GetValueOrDefault(),
                Time = location.Timestamp.ToUnixTimeMilliseconds(),
            };
            if (location.Bearing.HasValue)
            {
                androidLocation.Bearing = (float) location.Bearing.Value;
            }
            return androidLocation;
        }

        public SolteLioLocationSource([NotNull] IGeoLocationProvider geoLocationProvider)
        {
            _geoLocationProvider = geoLocationProvider;
        }
        
        /// <summary>
        /// Interpolates between _fromLocation and _toLocation and updates _currentLocation.
        /// </summary>
        private void AnimateBetweenLocations()
        {
            // Steps are a fixed fraction of the whole from-to distance, not of what remains, so
            // every frame moves the same amount. Example: latitude 10.0 to 10.5 moves 0.005 per
            // frame.
            _currentLocation = new Location(string.Empty)
            {
                Latitude = AnimateFrameBetween(_currentLocation.Latitude,
                    (_toLocation.Latitude - _fromLocation.Latitude) /
                    AnimationInterval, _toLocation.Latitude),
                Longitude = AnimateFrameBetween(_currentLocation.Longitude,
                    (_toLocation.Longitude - _fromLocation.Longitude) /
                    AnimationInterval, _toLocation.Longitude),
                Accuracy = AnimateFrameBetween(_currentLocation.Accuracy,
                    (_toLocation.Accuracy - _fromLocation.Accuracy) /
                    AnimationInterval, _toLocation.Accuracy),
                Time = AnimateFrameBetween(_currentLocation.Time,
                    (_toLocation.Time - _fromLocation.Time) / AnimationInterval,
                    _toLocation.Time),
            };
            // Bearing jumps straight to the target rather than being interpolated.
            if (_toLocation.HasBearing)
            {
                _currentLocation.Bearing = _toLocation.Bearing;
            }
        }
        
        /// <summary>
        /// An XSolteLio implementation of the ILocationListener interface
        /// </summary>
        public void OnLocationChanged(GeoLocation location)
        {
            // Inactive sources drop updates so nothing is sent after Deactivate.
            if (!_active)
                return;
            Location loc;
            loc = CreateLocation(location);
            lock (_animationLock)
            {
                // The animation restarts from wherever the marker currently is, so a new fix
                // mid-animation bends the path smoothly instead of jumping.
                _fromLocation = _currentLocation ?? loc;
                _toLocation = loc;

                // if CurrentLocation equals nothing, use _toLocation, and call OnLocationChanged
                if (_currentLocation == null)
                {
                    // The first fix is delivered immediately with no animation.
                    _currentLocation = _fromLocation; 
                    _listener?.OnLocationChanged(_currentLocation);
                }

                // check equality on the location
                if (_currentLocation.ToString() == _toLocation.ToString())
                    return;

                // A running frame loop picks up the new target on its next frame.
                if (_animating)
                    return;
                _animating = true;
            }

            OnLocationChanged(loc);
        }

        /// <summary>
        /// An ILocationListener OnLocationChanged implementation. It animates between locations.
        /// </summary>
        /// <param name="location">The target location</param>
        public void OnLocationChanged(Location location)
        {
            // Stops the frame loop once the current location reaches the target, or after
            // deactivation.
            lock (_animationLock)
            {
                if (_currentLocation.ToString() == _toLocation.ToString())
                {
                    _animating = false;
                    return;
                }
                else if (!_active)
                {
                    _animating = false;
                    return;
                }

                // Interpolate between the current coordinates and the target coordinates
                AnimateBetweenLocations();
            }

            // Notify the listener of the location change
            _listener?.OnLocationChanged(_currentLocation);

            // animate the next frame
            TaskEx.Delay(TimeSpan.FromMilliseconds(AnimationDelay)).ContinueWithSynchronously(
                _ => OnLocationChanged(_toLocation)).IgnoreFaulted();
        }

        /// <summary>
        /// Activates the <see cref="ILocationSource"/> and provides it with a callback
        /// where it can post location updates to.
        /// </summary>
        /// <param name="listener"></param>
        public void Activate(ILocationSourceOnLocationChangedListener listener)
        {
            try
            {
                // Activating twice keeps the first listener and subscription.
                if (!_active)
                {
                    _active = true;
                    _listener = listener;

                    // Subscribe to the LocationChanged event
                    _subscription = _geoLocationProvider.LocationChanged.Subscribe(OnLocationChanged);

                    // Grab the last good location right away
                    var availableLocation = _geoLocationProvider.Current;
                    var androidLocation = CreateLocation(availableLocation);
                    if (androidLocation != null)
                    {
                        // The last known location is given to the listener right away, so the map
                        // need not wait for the next update.
                        listener.OnLocationChanged(androidLocation);
                    }
                }
                else
                {
                    // already active
                    Debug.Assert(_active);
                }
            }
            catch (ObjectDisposedException)
            {
                // _geoLocationProvider must have been disposed of - this is a design flaw
                return;
            }
            
        }
        
        /// <summary>
        /// Deactivate the <see cref="ILocationSource"/>
        /// </summary>
        public void Deactivate()
        {
            // Clearing _active first makes any pending animation frame return before it can use
            // the cleared listener.
            _active = false;
            _listener = null;
            using (SolteLio.Disposable.Capture(_subscription)) // dispose and capture
            {
                _subscription = null;
            }
        }
    }
}
