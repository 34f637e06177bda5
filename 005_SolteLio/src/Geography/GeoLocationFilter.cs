using System;
using SolteLio.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
	/// <inheritdoc/>
	public class GeoLocationFilter : IGeoLocationFilter
	{
		/// <summary>
		/// Shared instance built from default settings. Those settings are sealed by the
		/// constructor chain, so the instance cannot be changed.
		/// </summary>
		public static readonly GeoLocationFilter Default = new GeoLocationFilter();

		private readonly GeoLocationFilterSettings _settings;

		protected GeoLocationFilter()
			: this(new GeoLocationFilterSettings())
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="GeoLocationFilter"/> class to use the specified settings.
		/// </summary>
		/// <param name="settings"> The <see cref="GeoLocationFilterSettings"/> defining the location filter characteristics.
		/// The <see cref="GeoLocationFilterSettings"/> will be locked for future alterations.
		/// </param>
		public GeoLocationFilter([NotNull] GeoLocationFilterSettings settings)
		{
			// The settings instance given to the constructor is sealed here, which makes its
			// setters fail for every other holder of the same object.
			_settings = settings.AsSealed();
		}

		/// <summary>
		/// These accessors are virtual so a subclass can supply thresholds without going through
		/// the sealed settings.
		/// </summary>
		protected virtual bool AlwaysDeliverLevelChangeFromSameProvider => _settings.AlwaysDeliverLevelChangeFromSameProvider;

		protected virtual bool AlwaysDeliverMoreAccurateUpdateFromSameProvider => _settings.AlwaysDeliverMoreAccurateUpdateFromSameProvider;

		protected virtual bool AlwaysSwitchToLocationProviderWithLevel => _settings.AlwaysSwitchToLocationProviderWithLevel;

		protected virtual bool AllowOlderLocations => _settings.AllowOlderLocations;

		protected virtual int FirstUpdateMaxAccuracyDistance => _settings.FirstUpdateMaxAccuracyDistance;

		protected virtual TimeSpan FirstUpdateMaxAge => _settings.FirstUpdateMaxAge;

		protected virtual int MaxAccuracyDistance => _settings.MaxAccuracyDistance;

		protected virtual TimeSpan MaxAge => _settings.MaxAge;

		protected virtual TimeSpan MaxTimeBetweenUpdates => _settings.MaxTimeBetweenUpdates;

		protected virtual int MinAccuracyDelta => _settings.MinAccuracyDelta;

		protected virtual double MinAccuracyFactor => _settings.MinAccuracyFactor;

		protected virtual int MinDistanceBetweenUpdates => _settings.MinDistanceBetweenUpdates;

		protected virtual double MinDistanceBetweenUpdatesAccuracyFactor => _settings.MinDistanceBetweenUpdatesAccuracyFactor;

		protected virtual TimeSpan MinTimeBeforeSwitchingToLessAccurateProvider => _settings.MinTimeBeforeSwitchingToLessAccurateProvider;

		protected virtual TimeSpan MinTimeBetweenUpdates => _settings.MinTimeBetweenUpdates;

		protected virtual double MinTimeBetweenUpdatesAccuracyFactor => _settings.MinTimeBetweenUpdatesAccuracyFactor;

		protected virtual double MinTimeBetweenUpdatesSpeedFactor => _settings.MinTimeBetweenUpdatesSpeedFactor;

		public GeoLocationFilterResult Filter(GeoLocation oldLocation, GeoLocation newLocation)
		{
			if (newLocation == null)
				return GeoLocationFilterResult.Deny; //If some paranoid provider return null - ignore it

			if (oldLocation == null)
			{
				//If we don't have any location we accept the first update if it is reasonably accurate
				//and not too old

				//HorizontalAccuracy has no value if no position is available
				if (newLocation.HorizontalAccuracy > FirstUpdateMaxAccuracyDistance)
					return GeoLocationFilterResult.DenyTooInaccurate;

				// A reading stamped in the future gives a negative age, so it passes this check.
				if (Time.UtcNow - newLocation.Timestamp > FirstUpdateMaxAge)
					return GeoLocationFilterResult.DenyTooOld;

				return GeoLocationFilterResult.Accept;
			}

			//HorizontalAccuracy has no value if no position is available
			if (newLocation.HorizontalAccuracy > MaxAccuracyDistance)
				return GeoLocationFilterResult.DenyTooInaccurate;

			// When accuracy is null, the comparison above is false, so the reading is not denied
			// for inaccuracy.
			if (Time.UtcNow - newLocation.Timestamp > MaxAge)
				return GeoLocationFilterResult.DenyTooOld;

			//We check the times, because locations with location levels are for example from network provider even if the updates have bad times
			if (newLocation.Timestamp < oldLocation.Timestamp && !AllowOlderLocations)
				return GeoLocationFilterResult.DenyTooOld;

			// The order of the following checks matters. The level and accuracy acceptances return
			// before any time or distance check can deny the reading.
			var isProviderSwitch = oldLocation.Provider != newLocation.Provider;

			//Accept if newLocation belongs to a level, without any further checks, as older Android Network-based Locations might not have Accuracy info)
			if (AlwaysDeliverLevelChangeFromSameProvider && newLocation.Level != null && oldLocation.Level != newLocation.Level && !isProviderSwitch)
				return GeoLocationFilterResult.Accept;

			// A positive value means the new reading is more accurate. If either accuracy is null
			// the delta falls back to 0, so that reading is treated as neither better nor worse.
			var accuracyDelta = (oldLocation.HorizontalAccuracy - newLocation.HorizontalAccuracy) ?? 0;
			// Example: old accuracy 40, new accuracy 30, default settings. The delta is 10 and the
			// threshold is max(6, 1) = 6, so the reading counts as more accurate.
			var minAccuracyDelta = Compare.Max(MinAccuracyFactor * newLocation.HorizontalAccuracy ?? 0, MinAccuracyDelta);

			//More accurate or has a better location level
			var isMoreAccurate = (accuracyDelta > 0) && (accuracyDelta >= minAccuracyDelta) || (oldLocation.Level == null && newLocation.Level != null);

			//Accept if newLocation is more accurate and from the same location provider
			if (AlwaysDeliverMoreAccurateUpdateFromSameProvider && isMoreAccurate && !isProviderSwitch)
				return  GeoLocationFilterResult.Accept;

			//Accept if the new location source has a location level and the former has not
			if (AlwaysSwitchToLocationProviderWithLevel && isProviderSwitch && oldLocation.Level == null && newLocation.Level != null)
				return GeoLocationFilterResult.Accept;

			// If older readings are allowed, this can be negative, and then it never meets the
			// maximum-gap acceptance.
			var timeDelta = newLocation.Timestamp - oldLocation.Timestamp;

			//If it's been more than the maximum time since the last update, accept this new update
			if (timeDelta >= MaxTimeBetweenUpdates)
				return GeoLocationFilterResult.AcceptTooMuchTimePassed;

			//Don't trust a location that is less accurate but has a higher level than the current one (i.e. switching to a less accurrate but less powerful / precise provider) if not enough time has passed yet (e.g. switch from GPS to network-based calculation)
			var isOneLevelHigherThanOtherButLessAccurate = (accuracyDelta < 0 && Math.Abs(accuracyDelta) >= minAccuracyDelta) || (oldLocation.Level != null && newLocation.Level == null);

			// This denial only applies to a switch between providers. Within the same provider, a
			// worse reading goes on to the time and distance checks instead.
			if (isProviderSwitch && isOneLevelHigherThanOtherButLessAccurate && timeDelta < MinTimeBeforeSwitchingToLessAccurateProvider)
			{
				//Not enough time has passed to switch to a less accurate but higher level location provider.
				return GeoLocationFilterResult.DenyNotEnoughTimeOrMovement;
			}

			//Depending on the speed, check if the time between updates is enough
			var minTimeDeltaBasedOnSpeed = Compare.Max(TimeSpan.FromSeconds(MinTimeBetweenUpdatesSpeedFactor * newLocation.Speed ?? 0), MinTimeBetweenUpdates);
			// A reading that is equally or more accurate adds no accuracy wait, so only the
			// speed-based wait applies to it.
			var minTimeDeltaBasedOnAccuracy = accuracyDelta >= 0
				? TimeSpan.Zero
				: Compare.Max(TimeSpan.FromSeconds(MinTimeBetweenUpdatesAccuracyFactor * newLocation.HorizontalAccuracy ?? 0), MinTimeBetweenUpdates);

			// Example: speed 5 gives 5 s, and a worse accuracy of 30 gives 6 s. The reading needs
			// a timestamp gap of 6 s.
			var timeBetweenLocationUpdatesWithSpeedAndAccuracy = Compare.Max(minTimeDeltaBasedOnSpeed, minTimeDeltaBasedOnAccuracy);
			var deliverNewLocationBasedOnTime = timeDelta >= timeBetweenLocationUpdatesWithSpeedAndAccuracy;

			//Check if the time distance is enough based on location precision n the new location
			var distanceFromOldLocation = oldLocation.DistanceTo2D(newLocation);
			// A null accuracy gives 0 here, leaving MinDistanceBetweenUpdates as the only distance
			// floor.
			var minDistanceBetweenUpdates = Compare.Max(MinDistanceBetweenUpdatesAccuracyFactor * newLocation.HorizontalAccuracy ?? 0, MinDistanceBetweenUpdates);
			var deliverNewLocationBasedOnDistance = distanceFromOldLocation >= minDistanceBetweenUpdates;

			//Deliver location update if both conditions are true
			if (!deliverNewLocationBasedOnTime || !deliverNewLocationBasedOnDistance)
			{
				//Not enough time or distance has passed to accept this new location
				return GeoLocationFilterResult.DenyNotEnoughTimeOrMovement;
			}

			//... All other checks failed so accept the new location!
			return GeoLocationFilterResult.Accept;
		}
	}
}
