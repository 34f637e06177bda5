/*
 * Sends a push delivery receipt through an IPushClient. It builds the receipt from the push and
 * device ids, then passes it with the service id and async options to the client's receipt-taking
 * overload.
 */
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.Messaging.Stanzas;
using System.Threading.Tasks;
using System.Collections.Immutable;
using System.Reactive.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.PushNotifications.Service
{
    public static class IXQueryableExtensions
    {
        [TraceAsync]
        public static Task SendDeliveryReceiptAsync([NotNull] this IPushClient client, [NotNull] XServerId serviceId, [NotNull] XStringId pushId, [NotNull] XPushDeviceId deviceId, AsyncOptions asyncOptions)
        {
            // The Send builder stamps the receipt with Time.UtcNow here, so the timestamp records
            // when it was built, before the client call.
            var receipt = XFragment<XPushDeliveryReceipt>.Build
                .Send(pushId, deviceId);

            return client.SendDeliveryReceiptAsync(serviceId, receipt, asyncOptions);
        }
    }
}
