/*
 * Decides whether a geo-targeted push notification should be shown on this device. The target
 * shape arrives as WKT text and must be a polygon. The device location is then fetched under a
 * 60-second watchdog linked to the caller's cancellation token. The device must match the optional
 * floor level and lie inside or near the polygon. Each failure, whether parsing, timeout,
 * cancellation or a provider error, is logged and returned as false rather than thrown, so callers
 * only see a yes or no.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Geography.Wkt;
using SolteLio.Threading.Tasks;
using Wkx;
using static Validate;

namespace SolteLio.SafeZone.Notifications.Application
{
    public static class SafeZoneNotificationGeotargetingFilter
    {
        /// <summary>
        /// Empty marker type used only as the tracing category for Tracer.For&lt;Source&gt;().
        /// </summary>
        [UsedImplicitly]
        private class Source
        {
        }

        /// <summary>
        /// Passed as the first accuracy argument of the location request; MaxAccuracyForLocationFix
        /// is passed as the second.
        /// </summary>
        public const int DesiredAccuracyForLocationFix = 100; // metres

        public const int MaxAccuracyForLocationFix = 500; // metres

        /// <summary>
        /// Upper bound on waiting for a fix; when it elapses, the watchdog token cancels the
        /// request.
        /// </summary>
        public static readonly TimeSpan MaxTimeForLocationFix = TimeSpan.FromSeconds(60);

        public static async Task<bool> ShouldDisplayAsync([NotEmpty] string wktShape, int? level, 
            [NotNull] IGeoLocationProvider geoLocationProvider, AsyncOptions asyncOptions)
        {
            Argument.Assert.NotNullOrEmpty(wktShape, nameof(wktShape));
            Argument.Assert.NotNull(geoLocationProvider, nameof(geoLocationProvider));
            Argument.Assert.NotNull(asyncOptions, nameof(asyncOptions));

            try
            {
                Geometry geometry = new WktSerializer().Deserialize(wktShape);
                // Any other geometry, such as a point or a line, gives false.
                if (!(geometry is Polygon polygon))
                {
                    Tracer.For<Source>().Error(
                        $"Cannot determine whether or not to show geo-targetted location as the shape is unknown ({wktShape}).");

                    return false;
                }

                var geoTargetingPolygon = polygon.ToGeoPolygon();
                using (var watchDog = new CancellationTokenSource())
                using (var cts = CancellationTokenSource.CreateLinkedTokenSource(watchDog.Token, asyncOptions.CancellationToken))
                {
                    // Started before the request, so the wait cannot exceed 60 seconds even if the
                    // caller's token never fires.
                    watchDog.CancelAfter(MaxTimeForLocationFix);

                    // Without this cast, we'll get an overload resolution failure due to ambiguous methods
                    GeoLocation deviceLocation;
                    try
                    {
                        deviceLocation = await geoLocationProvider.GetLocationAsync(
                            (double)DesiredAccuracyForLocationFix,
                            (double)MaxAccuracyForLocationFix,
                            new AsyncOptions(cts.Token));

                        // A null level lets any level match. With level 2 and a device reporting
                        // level 3, the notification is hidden.
                        if (level != null && deviceLocation.Level != level)
                        {
                            Tracer.For<Source>().Verbose(
                                $"Geo-target of push notification ({wktShape}:{level}) does not contain this devices location ({deviceLocation}).");
                            return false;
                        }

                        var coordinates = deviceLocation.ToCoordinates2D();
                        // A missing horizontal accuracy is passed as 0 to the containment test.
                        var accuracy = deviceLocation.HorizontalAccuracy ?? 0.0;

                        if (!geoTargetingPolygon.IsPointInsideOrNear(coordinates, accuracy))
                        {
                            Tracer.For<Source>().Verbose(
                                $"Geo-target of push notification ({wktShape}:{level}) does not contain this devices location ({deviceLocation}).");
                            return false;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // We allow the watchdog to cancel the request, which we handle here by considering it denied.
                        Tracer.For<Source>().Error(
                            "Failed to get a location fix for push notification in acceptable time frame.");
                        return false;
                    }
                    catch (Exception e)
                    {
                        Tracer.For<Source>().With(e)
                            .Error("Failed to get a location fix for push notification.");
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                Tracer.For<Source>().With(e)
                    .Error($"Failed to parse geo-target for push notification ({wktShape}).");
                return false;
            }

            return true;
        }
    }
}
