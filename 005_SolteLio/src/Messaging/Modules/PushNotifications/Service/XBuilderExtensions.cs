/*
 * Creates push-notification payloads (delivery receipts, registrations, unregistrations, scheduled
 * wakes and tests) and wraps them in XQuery requests. Each payload method returns a new object.
 * Every payload except the scheduled wake has a request method. That method either takes a ready
 * payload or builds one on a fresh XFragment builder, then passes it with optional to and from ids
 * to SetRequest.
 */
using System;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.PushNotifications.Service
{
    public static class XBuilderExtensions
    {
        /// <summary>
        /// Timestamp comes from Time.UtcNow at construction, so a receipt built early and sent
        /// later carries its creation time.
        /// </summary>
        public static XPushDeliveryReceipt Send(this XBuilder<XPushDeliveryReceipt> builder, XStringId pushId, XPushDeviceId deviceId) =>
            new XPushDeliveryReceipt {
                PushId = pushId,
                DeviceId = deviceId,
                Timestamp = Time.UtcNow
            };

        /// <summary>
        /// Takes an already built receipt, so its timestamp stays the one Send set; to and from
        /// default to null and go to SetRequest unchanged.
        /// </summary>
        public static XQuery SendRequest(this XBuilder<XPushDeliveryReceipt> builder, XPushDeliveryReceipt receipt, XId to = null, XId from = null) =>
            XFragment<XQuery>.Build
                .SetRequest(receipt, to, from);

        /// <summary>
        /// Language and the geotargeting flag are copied as given, with no check here for a null or
        /// empty language.
        /// </summary>
        public static XPushRegistration Register(this XBuilder<XPushRegistration> builder, XPushDeviceId deviceId, string language, bool isGeoTargetingSupported) =>
            new XPushRegistration {
                DeviceId = deviceId,
                Language = language,
                IsGeotargetingSupported = isGeoTargetingSupported
            };

        /// <summary>
        /// Gives the same result as calling Register and then the overload below.
        /// </summary>
        public static XQuery RegisterRequest(this XBuilder<XPushRegistration> builder, XPushDeviceId deviceId, string language, bool isGeoTargetingSupported, XId to = null, XId from = null) =>
            XFragment<XQuery>.Build
                .SetRequest(Register(XFragment<XPushRegistration>.Build, deviceId, language, isGeoTargetingSupported), to, from);

        public static XQuery RegisterRequest(this XBuilder<XPushRegistration> builder, XPushRegistration registration, XId to = null, XId from = null) =>
            XFragment<XQuery>.Build
                .SetRequest(registration, to, from);

        /// <summary>
        /// Only DeviceId and IsUnregister are set, so Language and the geotargeting flag keep the
        /// type's default values.
        /// </summary>
        public static XPushRegistration Unregister(this XBuilder<XPushRegistration> builder, XPushDeviceId deviceId) =>
            new XPushRegistration {
                DeviceId = deviceId,
                IsUnregister = true
            };
        
        public static XQuery UnregisterRequest(this XBuilder<XPushRegistration> builder, XPushDeviceId deviceId, XId to = null, XId from = null) =>
            XFragment<XQuery>.Build
                .SetRequest(XFragment<XPushRegistration>.Build.Unregister(deviceId), to, from);

        /// <summary>
        /// A null wakeAt is stored as null.
        /// </summary>
        public static XPushScheduleWake ScheduleWake(this XBuilder<XPushScheduleWake> builder, XStringId wakeId, string scheduleId, XPushDeviceId deviceId, DateTimeOffset? wakeAt) =>
            new XPushScheduleWake {
                WakeId = wakeId,
                ScheduleId = scheduleId,
                DeviceId = deviceId,
                WakeAt = wakeAt
            };

        public static XPushTest Test(this XBuilder<XPushTest> builder, XPushDeviceId deviceId) =>
            new XPushTest {
                DeviceId = deviceId
            };

        /// <summary>
        /// Builds the test payload through Test on a fresh builder and then wraps it.
        /// </summary>
        public static XQuery TestRequest(this XBuilder<XPushTest> builder, XPushDeviceId deviceId, XId to = null, XId from = null) =>
            XFragment<XQuery>.Build
                .SetRequest(Test(XFragment<XPushTest>.Build, deviceId), to, from);
    }
}
