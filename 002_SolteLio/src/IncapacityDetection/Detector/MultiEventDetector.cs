/*
 * Combines a free-fall detector and a high-g detector into one throttled stream of incapacity
 * events. Start builds both detectors from DetectorParameters and relays their hits into two weak
 * subjects. ReadingChanged feeds each accelerometer sample to both detectors. Detected merges the
 * subjects, classifies the latest pair as Fall or HighG, and emits only after the throttle period
 * passes quietly. The subjects are disposed only when the object is.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.IncapacityDetection.Detector;
using SolteLio.Reactive;
using SolteLio.Reactive.Subjects;


namespace SolteLio.IncapacityDetection.Detector
{
    public class MultiEventDetector : DisposableObject, IAccelerometerDestination
    {
        readonly IScheduler _scheduler;

        FallDetector _fallDetector;
        IDisposable _fallDisposable;
        /// <summary>
        /// The subjects persist across Stop and Start, so subscribers to Detected keep receiving
        /// events from the new detectors.
        /// </summary>
        readonly WeakSubject<AccelerationVector> _fallDetected = new WeakSubject<AccelerationVector>();

        HighGDetector _highGDetector;
        IDisposable _highGDisposable;
        readonly WeakSubject<AccelerationVector> _highGDetected = new WeakSubject<AccelerationVector>();

        TimeSpan _throttleTime;

        /// <summary>
        /// This set is checked as each vector arrives, so edits take effect for later detections.
        /// </summary>
        public HashSet<Event> DetectModes { get; set; } = new HashSet<Event> { Event.Fall, Event.HighG };

        public MultiEventDetector(IScheduler scheduler = null)
        {
            _scheduler = scheduler;
        }

        public enum Event
        {
            Fall,
            HighG
        }

        protected override void OnDisposing()
        {
            if (IsRunning) Stop();

            CleanupCommonDisposables();
            CleanupFinalDisposables();
        }

        /// <summary>
        /// Each side is seeded with null so CombineLatest fires as soon as either detector reports.
        /// Disabled modes are filtered out, but the null seeds pass. Throttle uses _throttleTime as
        /// read when this property is evaluated, so subscribe after Start.
        /// </summary>
        public IObservable<Event> Detected => _fallDetected.Subscriber
            .StartWith((AccelerationVector) null)
            .Do(x => { })
            .Where(v => v == null || DetectModes.Contains(Event.Fall))
            .CombineLatest(_highGDetected.Subscriber
                .StartWith((AccelerationVector) null)
                .Where(v => v == null || DetectModes.Contains(Event.HighG)))
            .Select(DetermineEventType)
            .WhereStructIsNotNull()
            .Throttle(_throttleTime, _scheduler ?? Scheduler.Default);

        private Event? DetermineEventType((AccelerationVector Fall, AccelerationVector HighG) vectors)
        {
            var (fall, highG) = vectors;
            if (fall == null && highG == null) return null;
            if (highG == null) return Event.Fall;
            if (fall == null) return Event.HighG;
            // A fall at or after the high-g hit, or within the throttle window before it, wins.
            // With a fall at 10.0 s, a high-g hit at 10.5 s and a 1 s throttle, the result is
            // Fall; a high-g hit at 12.0 s gives HighG.
            if (fall.Timestamp >= highG.Timestamp) return Event.Fall;
            if ((highG.Timestamp - fall.Timestamp) < _throttleTime.TotalSeconds) return Event.Fall;
            return Event.HighG;
        }

        private static string DebugString(HashSet<Event> detectModes) => detectModes == null ? "null" : String.Join(" ", detectModes);

        public void Start([NotNull] DetectorParameters detectorParameters, TimeSpan throttleTime)
        {
            if (detectorParameters == null) throw new ArgumentNullException(nameof(detectorParameters));

            // IsRunning depends on _fallDetector, which Stop clears.
            if (IsRunning) throw new Exception("Already started");

            _fallDetector = new FallDetector(freeFallMaximumThreshold: detectorParameters.FreeFallMaximumThreshold, freeFallMinimumDuration: detectorParameters.FreeFallMinimumDuration, freeFallImpactMinimumThreshold: detectorParameters.FreeFallImpactMinimumThreshold, freeFallImpactMaximumDelay: detectorParameters.FreeFallImpactMaximumDelay);
            _highGDetector = new HighGDetector(highGThreshold: detectorParameters.HighGThreshold);
            _fallDisposable = _fallDetector.FallDetected.Subscribe(vector => { _fallDetected.OnNext(vector); });
            _highGDisposable = _highGDetector.HighGDetected.Subscribe(vector => { _highGDetected.OnNext(vector); });

            _throttleTime = throttleTime;
        }

        public void Stop()
        {
            if (!IsRunning) throw new Exception("Not started");

            CleanupCommonDisposables();

            _fallDetector = null;
        }

        public bool IsRunning => _fallDetector != null;

        void CleanupCommonDisposables()
        {
            // A using on a null reference disposes nothing, so these lines do nothing for fields
            // that were never set.
            using (_fallDetector) ;
            using (_highGDetector) ;
            using (_fallDisposable) ;
            using (_highGDisposable) ;
        }

        void CleanupFinalDisposables()
        {
            using (_fallDetected) ;
            using (_highGDetected) ;
        }

        public void ReadingChanged(AccelerationVector vector)
        {
            // Before Start the detectors are null, so samples are dropped.
            _fallDetector?.ReadingChanged(vector);
            _highGDetector?.ReadingChanged(vector);
        }
    }
}
