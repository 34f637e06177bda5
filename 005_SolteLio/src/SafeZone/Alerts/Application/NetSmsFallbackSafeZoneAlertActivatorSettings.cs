/*
 * Extends the network alert activator settings with what an SMS fallback needs: an SMS client, a
 * transition monitor and a fallback period. All three are set once in the constructor and exposed
 * read-only.
 */
using SolteLio.Geography;
using SolteLio.SafeZone.Alerts.Service;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Sms.Application;
using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.SafeZone.Alerts.Application
{
    public class NetSmsFallbackSafeZoneAlertActivatorSettings : NetSafeZoneAlertActivatorSettings
    {
        public NetSmsFallbackSafeZoneAlertActivatorSettings(
            [NotNull] IGeoLocationProvider geoLocationProvider,
            [NotNull] ISafeZoneTransitionMonitor transitionMonitor,
            [NotNull] SafeZoneSmsClient smsClient,
            [NotNull] ISafeZoneAlertClient alertClient)
            : base(geoLocationProvider, alertClient)
        {
            // The period is not a constructor parameter, so every instance gets twenty seconds.
            SmsFallbackPeriod = TimeSpan.FromSeconds(20);
            TransitionMonitor = transitionMonitor;
            SmsClient = smsClient;
        }

        public SafeZoneSmsClient SmsClient { get; }

        public TimeSpan SmsFallbackPeriod { get; }

        public ISafeZoneTransitionMonitor TransitionMonitor { get; }
    }
}
