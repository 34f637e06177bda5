/*
 * Lets callers pass a device id and plain values to IPushClient instead of building protocol
 * messages themselves. Each method builds a request with the matching Build helper and forwards it
 * to the client along with the caller's async options, returning the client's task. Register and
 * unregister share one client call, and so do scheduling and cancelling a wake; only the message
 * built differs.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.PushNotifications.Service
{
    public static class IPushClientExtensions
    {
        //--- PushNotifications
        public static Task EnqueueRegisterAsync([NotNull] this IPushClient client, [NotNull] XPushDeviceId deviceId, string language, bool isGeoTargetingSupported, AsyncOptions asyncOptions)
        {
            return client.EnqueueRegisterAsync(XPushRegistration.Build.Register(deviceId,
                language, isGeoTargetingSupported), asyncOptions);
        }

        /// <summary>
        /// Unregistering also goes through EnqueueRegisterAsync, so the Unregister-built
        /// registration is the only thing that tells it apart from registering.
        /// </summary>
        public static Task EnqueueUnregisterAsync([NotNull] this IPushClient client, [NotNull] XPushDeviceId deviceId,  AsyncOptions asyncOptions)
        {
            return client.EnqueueRegisterAsync(XPushRegistration.Build.Unregister(deviceId), asyncOptions);
        }

        /// <summary>
        /// Unlike the Enqueue variants, this method and UnregisterAsync take
        /// AsyncOptions&lt;XTaskProgress&gt; and call the client's RegisterAsync.
        /// </summary>
        public static Task RegisterAsync([NotNull] this IPushClient client, [NotNull] XPushDeviceId deviceId, string language, bool isGeoTargetingSupported, AsyncOptions<XTaskProgress> asyncOptions)
        {
            return client.RegisterAsync(XPushRegistration.Build.Register(deviceId, language, isGeoTargetingSupported), asyncOptions);
        }

        public static Task UnregisterAsync([NotNull] this IPushClient client, [NotNull] XPushDeviceId deviceId, AsyncOptions<XTaskProgress> asyncOptions)
        {
            return client.RegisterAsync(XPushRegistration.Build.Unregister(deviceId), asyncOptions);
        }


        /// <summary>
        /// The client's response is reduced through ToResult to its ScheduleId, which a caller can
        /// later pass to CancelScheduledWakeAsync.
        /// </summary>
        public static Task<string> ScheduleWakeAsync([NotNull] this IPushClient client, [NotNull] XStringId wakeId, string scheduleId, [NotNull] XPushDeviceId deviceId, DateTimeOffset wakeAt, AsyncOptions asyncOptions)
        {
            return client.ScheduleWakeAsync(XPushScheduleWake.Build.ScheduleWake(wakeId, scheduleId, deviceId, wakeAt), asyncOptions)
                .ToResult(x => x.ScheduleId);
        }

        public static Task CancelScheduledWakeAsync([NotNull] this IPushClient client, [NotEmpty] string scheduleId, [NotNull] XPushDeviceId deviceId, AsyncOptions asyncOptions)
        {
            // Cancelling sends a wake request with a null wake id and a null wake time, keyed only
            // by schedule id and device, and hands back the client's task as a plain Task.
            return client.ScheduleWakeAsync(XPushScheduleWake.Build.ScheduleWake(null, scheduleId, deviceId, null), asyncOptions);
        }


        public static Task TestAsync([NotNull] this IPushClient client, [NotNull] XPushDeviceId deviceId, AsyncOptions asyncOptions)
        {
            return client.TestAsync(XPushTest.Build.Test(deviceId), asyncOptions);
        }
    }
}
