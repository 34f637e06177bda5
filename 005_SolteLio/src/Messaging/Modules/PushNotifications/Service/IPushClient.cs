/*
 * Client contract for push notifications that registers, sends delivery receipts, runs tests,
 * schedules wake pushes and watches the channel state. RegisterAsync is the only call that takes
 * AsyncOptions with a progress type, XTaskProgress. EnqueueRegisterAsync takes plain AsyncOptions.
 * SendDeliveryReceiptAsync is the only call that names a service id. ScheduleWakeAsync returns the
 * same XPushScheduleWake type that it is given.
 */
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.PushNotifications.Service
{
  [HasInheritedAttribute]
  public interface IPushClient : IFaultable
  {
    XChannelState ChannelState { get; }

    [HasInheritedAttribute]
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);

    [HasInheritedAttribute]
    Task EnqueueRegisterAsync([NotNull] XPushRegistration request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task RegisterAsync([NotNull] XPushRegistration request, AsyncOptions<Tasks.Protocol.XTaskProgress> asyncOptions);

    [HasInheritedAttribute]
    Task SendDeliveryReceiptAsync([NotNull] XServerId serviceId, [NotNull] XPushDeliveryReceipt request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task TestAsync([NotNull] XPushTest request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    Task<XPushScheduleWake> ScheduleWakeAsync([NotNull] XPushScheduleWake request, AsyncOptions asyncOptions);
  }
}
