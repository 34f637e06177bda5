/*
 * Bundles what an alert activator is configured with: a location provider and an alert client,
 * both fixed at construction, and a replaceable location filter. By default the filter caps the
 * first update's accuracy distance at 500 and its age at five minutes.
 */
using System;
using SolteLio.Messaging;
using SolteLio.SafeZone.Alerts.Domain;
using SolteLio.Geography;
using System.Reactive.Linq;
using SolteLio.SafeZone.Alerts.Service;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Alerts.Application
{
    public class NetSafeZoneAlertActivatorSettings : Settings
    {
        public NetSafeZoneAlertActivatorSettings([NotNull] IGeoLocationProvider geoLocationProvider, [NotNull] ISafeZoneAlertClient alertClient)
        {
            GeoLocationProvider = geoLocationProvider;
            AlertClient = alertClient;
        }

        public ISafeZoneAlertClient AlertClient { get; }

        /// <summary>
        /// Each instance builds its own default filter. The NotNull contract on GeoLocationFilter
        /// means any replacement passed to the setter must be non-null.
        /// </summary>
        IGeoLocationFilter geoLocationFilter = new GeoLocationFilter(new GeoLocationFilterSettings
        {
            FirstUpdateMaxAccuracyDistance = 500,
            FirstUpdateMaxAge = TimeSpan.FromMinutes(5),
        });

        [NotNull]
        public IGeoLocationFilter GeoLocationFilter
        {
            get { return geoLocationFilter; }
            set
            {
                geoLocationFilter = value;
            }
        }

        public IGeoLocationProvider GeoLocationProvider { get; }
    }
}
