/*
 * Runs a platform detector of type T only while the service is enabled, and restarts it when its
 * settings change. Enable and Disable go through an adapter that calls Start and Stop. Start
 * passes the detector, the latest parameters and the latest event modes to the subclass's
 * StartDetector. ChangeParams stores new settings and, if the detector is running, stops and
 * restarts it so they take effect at once. Detections are exposed as the detector's own Detected
 * stream, and the adapter and detector are both disposed with the service.
 */
using System;
using System.Collections.Generic;
using SolteLio.Annotations;
using SolteLio.IncapacityDetection.Detector;
using static SolteLio.IncapacityDetection.Detector.MultiEventDetector;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// A service that enables an incapacity detection service to work in both iOS and Android.
    /// </summary>
    [ObservableObject]
    public abstract class DeviceBasedIncapacityDetectionService<T> : Service, IDeviceBasedIncapacityDetectionService
        where T : IDeviceBasedIncapacityDetector, new()
    {
        private readonly EnableToStartAdapter _enableToStartAdapter;
        private readonly T _detector = new T();
        
        /// <summary>
        /// Both settings fields stay null until ChangeParams is first called, so a Start before
        /// then hands nulls to StartDetector.
        /// </summary>
        private HashSet<Event> _detectModes;
        private DetectorParameters _detectorParameters;

        protected DeviceBasedIncapacityDetectionService()
        {
            _enableToStartAdapter = new EnableToStartAdapter(Start, Stop);
            Disposable.Add(_enableToStartAdapter);
            Disposable.Add(_detector);
        }

        public IObservable<Event> Detected => _detector.Detected;

        public IDisposable Enable()
        {
            return _enableToStartAdapter.Enable();
        }

        public void Disable()
        {
            _enableToStartAdapter.Disable();
        }

        public bool IsEnabled => _enableToStartAdapter.IsEnabled;

        
        public void ChangeParams([NotNull] DetectorParameters detectorParameters, [NotNull] HashSet<Event> detectModes)
        {
            _detectorParameters = detectorParameters;
            _detectModes = detectModes;
            // Settings stored while the detector is stopped are only picked up at the next Start.
            if (_detector.IsStarted)
            {
                Stop();
                Start();
            }
        }

        private void Start()
        {
            StartDetector(_detector, _detectorParameters, _detectModes);
        }

        private void Stop()
        {
            _detector.Stop();
        }
        
        protected abstract void StartDetector(T detector, DetectorParameters detectorParameters, HashSet<Event> detectModes); 
    }
}
