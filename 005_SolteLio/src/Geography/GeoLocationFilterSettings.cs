/*
 * Holds the thresholds and switches that GeoLocationFilter.Filter reads to accept or deny a new
 * location against the previous one. Each value starts from its public Default constant, and each
 * setter calls RequireUnsealed before it writes. GeoLocationFilter's constructor calls AsSealed on
 * the instance it receives, so every value has to be set before it is passed in.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
	/// <summary>
	/// Defines settings to filter location updates coming from location providers.
	/// </summary>
	public class GeoLocationFilterSettings : Sealable
	{
		/// <summary>
		/// Used only when there is no previous location: a first fix whose accuracy is above 200 is
		/// denied as too inaccurate, and one older than one minute is denied as too old.
		/// </summary>
		public const int DefaultFirstUpdateMaxAccuracyDistance = 200;
		public static readonly TimeSpan DefaultFirstUpdateMaxAge = TimeSpan.FromMinutes(1);

		/// <summary>
		/// The same two limits, applied once a previous location exists.
		/// </summary>
		public const int DefaultMaxAccuracyDistance = 200;
		public static readonly TimeSpan DefaultMaxAge = TimeSpan.FromMinutes(1);

		/// <summary>
		/// When false, a new location stamped earlier than the old one is denied as too old, even
		/// if it passed the MaxAge check.
		/// </summary>
		public const bool DefaultAllowOlderLocations = false;
		/// <summary>
		/// This switch and the next two can accept a location early, before the time, distance and
		/// provider-switch tests run.
		/// </summary>
		public const bool DefaultAlwaysDeliverLevelChangeFromSameProvider = true;
		public const bool DefaultAlwaysDeliverMoreAccurateUpdateFromSameProvider = true;
		public const bool DefaultAlwaysSwitchToLocationProviderWithLevel = true;
		/// <summary>
		/// If at least a minute separates the two timestamps, the location is accepted as
		/// AcceptTooMuchTimePassed. This check runs after the early accepts and before the
		/// less-accurate-provider check.
		/// </summary>
		public static readonly TimeSpan DefaultMaxTimeBetweenUpdates = TimeSpan.FromMinutes(1);

		/// <summary>
		/// The accuracy gain has to reach max(0.2 × new accuracy, 1) to count. Example: old 50 and
		/// new 30 give a delta of 20 against a minimum of max(6, 1) = 6, so the new location is
		/// more accurate.
		/// </summary>
		public const int DefaultMinAccuracyDelta = 1;
		public const double DefaultMinAccuracyFactor = 0.2;
		/// <summary>
		/// On a provider switch to a location that is clearly less accurate or has lost its level,
		/// fewer than 60 seconds between timestamps means denial.
		/// </summary>
		public static readonly TimeSpan DefaultMinTimeBeforeSwitchingToLessAccurateProvider = TimeSpan.FromMinutes(1);
		/// <summary>
		/// The required gap is the larger of two parts: max(speed × speed factor seconds, 1 s),
		/// and, only when the new location is less accurate, max(accuracy × accuracy factor
		/// seconds, 1 s). Example: speed 5 with a worse accuracy of 30 gives max(5 s, 6 s) = 6 s.
		/// </summary>
		public static readonly TimeSpan DefaultMinTimeBetweenUpdates = TimeSpan.FromSeconds(1);

		public const double DefaultMinTimeBetweenUpdatesAccuracyFactor = 0.2;
		public const double DefaultMinTimeBetweenUpdatesSpeedFactor = 1.0;

		/// <summary>
		/// The distance from the old location has to reach max(0.2 × new accuracy, 1). Example:
		/// accuracy 30 needs 6. Both this distance test and the time test have to pass.
		/// </summary>
		public const int DefaultMinDistanceBetweenUpdates = 1;
		public const double DefaultMinDistanceBetweenUpdatesAccuracyFactor = 0.2;

		private int _firstUpdateMaxAccuracyDistance = DefaultFirstUpdateMaxAccuracyDistance;
		/// <summary>
		/// A contract on the property keeps the value at zero or above.
		/// </summary>
		[GreaterThanOrEqualTo(0)]
		public int FirstUpdateMaxAccuracyDistance
		{
			get => _firstUpdateMaxAccuracyDistance;
			set
			{
				// Runs before the write, so a change to a sealed instance goes through this check
				// first.
				this.RequireUnsealed();
				_firstUpdateMaxAccuracyDistance = value;
			}
		}

		private TimeSpan _firstUpdateMaxAge = DefaultFirstUpdateMaxAge;
		[GreaterThanOrEqualToTimeSpanZero]
		public TimeSpan FirstUpdateMaxAge
		{
			get => _firstUpdateMaxAge;
			set
			{
				this.RequireUnsealed();
				_firstUpdateMaxAge = value;
			}
		}

		private int _maxAccuracyDistance = DefaultMaxAccuracyDistance;
		[GreaterThanOrEqualTo(0)]
		public int MaxAccuracyDistance
		{
			get => _maxAccuracyDistance;
			set
			{
				this.RequireUnsealed();
				_maxAccuracyDistance = value;
			}
		}

		private TimeSpan _maxAge = DefaultMaxAge;
		[GreaterThanOrEqualToTimeSpanZero]
		public TimeSpan MaxAge
		{
			get => _maxAge;
			set
			{
				this.RequireUnsealed();
				_maxAge = value;
			}
		}

		private bool _allowOlderLocations = DefaultAllowOlderLocations;
		public bool AllowOlderLocations
		{
			get => _allowOlderLocations;
			set
			{
				this.RequireUnsealed();
				_allowOlderLocations = value;
			}
		}

		private bool _alwaysDeliverLevelChangeFromSameProvider = DefaultAlwaysDeliverLevelChangeFromSameProvider;
		public bool AlwaysDeliverLevelChangeFromSameProvider
		{
			get => _alwaysDeliverLevelChangeFromSameProvider;
			set
			{
				this.RequireUnsealed();
				_alwaysDeliverLevelChangeFromSameProvider = value;
			}
		}

		private bool _alwaysDeliverMoreAccurateUpdateFromSameProvider = DefaultAlwaysDeliverMoreAccurateUpdateFromSameProvider;
		public bool AlwaysDeliverMoreAccurateUpdateFromSameProvider
		{
			get => _alwaysDeliverMoreAccurateUpdateFromSameProvider;
			set
			{
				this.RequireUnsealed();
				_alwaysDeliverMoreAccurateUpdateFromSameProvider = value;
			}
		}

		private bool _alwaysSwitchToLocationProviderWithLevel = DefaultAlwaysSwitchToLocationProviderWithLevel;
		public bool AlwaysSwitchToLocationProviderWithLevel
		{
			get => _alwaysSwitchToLocationProviderWithLevel;
			set
			{
				this.RequireUnsealed();
				_alwaysSwitchToLocationProviderWithLevel = value;
			}
		}

		private int _minAccuracyDelta = DefaultMinAccuracyDelta;
		[GreaterThanOrEqualTo(0)]
		public int MinAccuracyDelta
		{
			get => _minAccuracyDelta;
			set
			{
				this.RequireUnsealed();
				_minAccuracyDelta = value;
			}
		}

		private double _minAccuracyFactor = DefaultMinAccuracyFactor;
		[GreaterThanOrEqualTo(0)]
		public double MinAccuracyFactor
		{
			get => _minAccuracyFactor;
			set
			{
				this.RequireUnsealed();
				_minAccuracyFactor = value;
			}
		}
        

		private TimeSpan _maxTimeBetweenUpdates = DefaultMaxTimeBetweenUpdates;
		[GreaterThanOrEqualToTimeSpanZero]
		public TimeSpan MaxTimeBetweenUpdates
		{
			get => _maxTimeBetweenUpdates;
			set
			{
				this.RequireUnsealed();
				_maxTimeBetweenUpdates = value;
			}
		}

		private TimeSpan _minTimeBeforeSwitchingToLessAccurateProvider = DefaultMinTimeBeforeSwitchingToLessAccurateProvider;
		[GreaterThanOrEqualToTimeSpanZero]
		public TimeSpan MinTimeBeforeSwitchingToLessAccurateProvider
		{
			get => _minTimeBeforeSwitchingToLessAccurateProvider;
			set
			{
				this.RequireUnsealed();
				_minTimeBeforeSwitchingToLessAccurateProvider = value;
			}
		}

		private TimeSpan _minTimeBetweenUpdates = DefaultMinTimeBetweenUpdates;
		[GreaterThanOrEqualToTimeSpanZero]
		public TimeSpan MinTimeBetweenUpdates
		{
			get => _minTimeBetweenUpdates;
			set
			{
				this.RequireUnsealed();
				_minTimeBetweenUpdates = value;
			}
		}

		private double _minTimeBetweenUpdatesAccuracyFactor = DefaultMinTimeBetweenUpdatesAccuracyFactor;
		[GreaterThanOrEqualTo(0)]
		public double MinTimeBetweenUpdatesAccuracyFactor
		{
			get => _minTimeBetweenUpdatesAccuracyFactor;
			set
			{
				this.RequireUnsealed();
				_minTimeBetweenUpdatesAccuracyFactor = value;
			}
		}

		private double _minTimeBetweenUpdatesSpeedFactor = DefaultMinTimeBetweenUpdatesSpeedFactor;
		[GreaterThanOrEqualTo(0)]
		public double MinTimeBetweenUpdatesSpeedFactor
		{
			get => _minTimeBetweenUpdatesSpeedFactor;
			set
			{
				this.RequireUnsealed();
				_minTimeBetweenUpdatesSpeedFactor = value;
			}
		}

		private int _minDistanceBetweenUpdates = DefaultMinDistanceBetweenUpdates;
		[GreaterThanOrEqualTo(0)]
		public int MinDistanceBetweenUpdates
		{
			get => _minDistanceBetweenUpdates;
			set
			{
				this.RequireUnsealed();
				_minDistanceBetweenUpdates = value;
			}
		}

		/// <summary>
		/// This factor is multiplied by the new location's accuracy. A missing accuracy yields 0,
		/// so the fixed minimum distance applies.
		/// </summary>
		private double _minDistanceBetweenUpdatesAccuracyFactor = DefaultMinDistanceBetweenUpdatesAccuracyFactor;
		[GreaterThanOrEqualTo(0)]
		public double MinDistanceBetweenUpdatesAccuracyFactor
		{
			get => _minDistanceBetweenUpdatesAccuracyFactor;
			set
			{
				this.RequireUnsealed();
				_minDistanceBetweenUpdatesAccuracyFactor = value;
			}
		}
	}
}
