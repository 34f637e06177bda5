/*
 * Wraps the Meridian SDK location manager for one app editor key and republishes its updates as an
 * observable. A nested LocationListener, handed to the SDK, forwards each update to the private
 * OnLocationUpdate, which pushes it into a WeakSubject exposed as OnLocationChanged. The SDK's
 * other callbacks are only traced. StartCore and StopCore start and stop listening, and disposal
 * stops listening before releasing the SDK manager and the subject.
 */
using System;

using Selnora.Meridian.Editor;
using Selnora.Meridian.Location;

using Android.Runtime;

using SolteLio.Diagnostics;
using SolteLio.Reactive.Subjects;

namespace SolteLio.Selnora.Meridian
{
    public class AndroidMeridianLocationManager : MeridianLocationManager
    {
        private readonly EditorKey _editorKey;
        private readonly global::Selnora.Meridian.Location.MeridianLocationManager _locationManager;
        private readonly WeakSubject<MeridianLocation> _locationChanged = new ();

        #region Constructora

        public AndroidMeridianLocationManager([NotNull] string propelId)
        {
            _editorKey = EditorKey.ForApp(propelId);
            // Built with the application context, so the SDK manager is not tied to any activity.
            _locationManager = new global::Selnora.Meridian.Location.MeridianLocationManager (Android.App.Application.Context, _editorKey, new LocationListener(this));
        }

        #endregion Constructora

        #region Disposable

        /// <summary>When overridden in a derived class, this method releases unmanaged and optionally managed resources.</summary>
        protected override void OnDisposing()
        {
            // Stacked using statements dispose in reverse order: the SDK manager first, then the
            // subject, both after listening has stopped.
            using (_locationChanged)
            using (_locationManager)
            {
                _locationManager.StopListeningForLocation();
            }

            base.OnDisposing();
        }

        #endregion Disposable

        #region IMeridianLocationManager

        public IObservable<MeridianLocation> OnLocationChanged => _locationChanged.Subscriber;

        private void OnLocationUpdate(MeridianLocation location)
        {
            _locationChanged.OnNext(location);
        }

        #endregion IMeridianLocationManager

        #region LocationManager

        protected override void StartCore()
        {
            _locationManager.StartListeningForLocation();
        }

        protected override void StopCore()
        {
            _locationManager.StopListeningForLocation();
        }

        #endregion LocationManager

        /// <summary>
        /// Derives from Java.Lang.Object so the SDK can hold it as a Java listener; it keeps a
        /// strong reference to its manager.
        /// </summary>
        public class LocationListener : Java.Lang.Object, global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener
        {
            private readonly AndroidMeridianLocationManager _manager;

            public LocationListener(AndroidMeridianLocationManager manager)
            {
                _manager = manager;
            }

            #region IMeridianLocationManager.ILocationUpdateListener

            /// <summary>
            /// Requests to turn on a radio are only logged; nothing here enables Bluetooth, GPS or
            /// Wi-Fi.
            /// </summary>
            public void OnEnableBluetoothRequest()
            {
                Tracer.For(this).Information("MeridianLocationManager.ILocationUpdateListener.OnEnableBluetoothRequest");
            }

            public void OnEnableGPSRequest()
            {
                Tracer.For(this).Information("MeridianLocationManager.ILocationUpdateListener.OnEnableGPSRequest");
            }

            public void OnEnableWiFiRequest()
            {
                Tracer.For(this).Information("MeridianLocationManager.ILocationUpdateListener.OnEnableWiFiRequest");
            }

            /// <summary>
            /// The parameter is the error despite its name; only its message is logged.
            /// </summary>
            public void OnLocationError(Java.Lang.Throwable location)
            {
                Tracer.For(this).Error(location.Message);
            }

            public void OnLocationUpdate(MeridianLocation location)
            {
                // Catches subscriber exceptions so they are logged instead of propagating back
                // into the SDK callback.
                try
                {
                    _manager.OnLocationUpdate(location);
                }
                catch (Exception ex)
                {
                    Tracer.For(this).With(ex).Error("MeridianLocationManager.ILocationUpdateListener.OnLocationUpdate failed.");
                }
            }
            #endregion IMeridianLocationManager.ILocationUpdateListener
        }
    }
}
