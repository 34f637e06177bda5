/*
 * Sweeps an ArcView's angle from 0 to 360 degrees over a given duration by re-posting a tick
 * callback on a Handler, aiming at about 24 frames a second. Start records the start time and
 * posts the first tick. Each Tick sets the angle from elapsed time over duration and reposts
 * itself until that fraction reaches 1. It then calls Stop, which resets the angle to 0 and drops
 * pending ticks. The handler uses the constructing thread's Looper, so ticks and view updates run
 * on that thread.
 */
using System;
using Android.App;
using Android.OS;
using SolteLio;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using Math = System.Math;

namespace SafeZoneApp.UI.Main
{
    public sealed class ArcViewAnimation : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Integer division: 1000 / 24 gives 41 ms per frame.
        /// </summary>
        private const int DelayPerFrame = 1000 / MaxFps;
        private const int MaxFps = 24;

        private readonly ArcView _arcView;
        private readonly Disposable _disposable;
        private readonly Handler _handler;

        private double _durationInMs;
        private long _lastTick;
        private bool _running;
        private long _startTime;

        #endregion

        #region Constructors

        public ArcViewAnimation([NotNull] ArcView arcView)
        {
            _handler = new Handler(Looper.MyLooper());

            _arcView = arcView;
            _disposable = new Disposable();
        }

        #endregion

        #region Public Methods

        public void Dispose()
        {
            if (!_disposable.Guard())
                return;

            Stop();

            using (_handler)
            using (_disposable)
                return;
        }

        #endregion

        #region Private Methods

        private void ApplyTransformation(double interpolatedTime)
        {
            // The cast truncates, so a fraction of 0.999 gives 359, not 360.
            _arcView.SetAngle((int) (360 * interpolatedTime));
        }

        public void Start(TimeSpan duration)
        {
            _durationInMs = duration.TotalMilliseconds;

            _running = true;

            _startTime = SystemClock.UptimeMillis();

            _lastTick = SystemClock.UptimeMillis();

            _handler.PostDelayed(Tick, 0);
        }

        public void Stop()
        {
            ApplyTransformation(0);

            _handler.RemoveCallbacks(Tick);
            _running = false;
        }

        private void Tick()
        {
            // Guards against a tick that was already dequeued when Stop ran.
            if (!_running)
                return;

            var now = SystemClock.UptimeMillis();

            var frameTime = now - _lastTick;

            _lastTick = SystemClock.UptimeMillis();
            
            var delay = DelayPerFrame - frameTime;

            // A zero duration yields NaN or infinity here, which fails the < 1 test and finishes
            // at once.
            var interpolatedTime = (now - _startTime)/_durationInMs;

            if (interpolatedTime < 1)
            {
                ApplyTransformation(interpolatedTime);

                // The delay is 41 ms minus the time since the previous tick, clamped at zero.
                _handler.PostDelayed(Tick, Math.Max(delay, 0));
            }
            else
            {
                ApplyTransformation(1.0f);

                Stop();
            }
        }

        #endregion
    }
}
