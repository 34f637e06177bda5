/*
 * Holds one location update period per activity (automotive, cycling, running, walking, stationary
 * and a default). Each period is marked as having to be zero or greater and is stored through Set.
 */
using System;

namespace SolteLio.Applications.Services
{
    public class LocationProfileSettings : Settings
    {
        #region Public Properties

        /// <summary>
        /// Automotive defaults to one minute, the shortest default.
        /// </summary>
        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan AutomotiveUpdatePeriod
        {
            get { return _automotiveUpdatePeriod; }
            set { Set(ref _automotiveUpdatePeriod, value); }
        }

        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan CyclingUpdatePeriod
        {
            get { return _cyclingUpdatePeriod; }
            set { Set(ref _cyclingUpdatePeriod, value); }
        }

        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan DefaultUpdatePeriod
        {
            get { return _defaultUpdatePeriod; }
            set { Set(ref _defaultUpdatePeriod, value); }
        }

        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan RunningUpdatePeriod
        {
            get { return _runningUpdatePeriod; }
            set { Set(ref _runningUpdatePeriod, value); }
        }

        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan StationaryUpdatePeriod
        {
            get { return _stationaryUpdatePeriod; }
            set { Set(ref _stationaryUpdatePeriod, value); }
        }

        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan WalkingUpdatePeriod
        {
            get { return _walkingUpdatePeriod; }
            set { Set(ref _walkingUpdatePeriod, value); }
        }

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// Defaults grow as movement slows: automotive 1 minute, cycling and running 2, walking and
        /// default 5, stationary 10.
        /// </summary>
        private TimeSpan _automotiveUpdatePeriod = TimeSpan.FromMinutes(1);

        private TimeSpan _cyclingUpdatePeriod = TimeSpan.FromMinutes(2);

        private TimeSpan _defaultUpdatePeriod = TimeSpan.FromMinutes(5);

        private TimeSpan _runningUpdatePeriod = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Stationary has the longest default period.
        /// </summary>
        private TimeSpan _stationaryUpdatePeriod = TimeSpan.FromMinutes(10);

        private TimeSpan _walkingUpdatePeriod = TimeSpan.FromMinutes(5);

        #endregion Private Fields
    }
}
