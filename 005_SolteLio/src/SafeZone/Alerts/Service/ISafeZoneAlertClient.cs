/*
 * Client contract for the alert service. It sends alert, acknowledge, cancel, resolve and restore
 * requests, reads alerts, history, categories and state, and sets categories. Each request is a
 * protocol X-object passed whole to a task taking AsyncOptions. The alert and history queries also
 * come as IPageable sequences. Acknowledgements, resolutions and channel-state changes reach
 * callers through Subscribe methods that take an action and return an IDisposable.
 * SubscribeTagsAsync and UnsubscribeTagsAsync take their own request types. IFaultable is
 * inherited.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Alerts.Service
{
    [HasInheritedAttribute]
    public interface ISafeZoneAlertClient : IFaultable
    {
        Task AcknowledgeAsync([NotNull] XSafeZoneAlertAcknowledge request, AsyncOptions asyncOptions);

        Task AlertAsync([NotNull] XSafeZoneAlert request, AsyncOptions asyncOptions);

        Task CancelAsync([NotNull] XSafeZoneAlertCancel request, AsyncOptions asyncOptions);

        XChannelState ChannelState { get; }

        /// <summary>
        /// Returns an IPageable over the same request type that GetAlertsAsync answers with one
        /// reply object. GetHistory pairs with GetHistoryAsync the same way.
        /// </summary>
        IPageable<XSafeZoneAlert> GetAlerts([NotNull] XSafeZoneAlerts request);

        Task<XSafeZoneAlerts> GetAlertsAsync([NotNull] XSafeZoneAlerts request, AsyncOptions asyncOptions);

        Task<XSafeZoneAlertHistory> GetHistoryAsync([NotNull] XSafeZoneAlertHistory request, AsyncOptions asyncOptions);

        IPageable<XSafeZoneAlert> GetHistory([NotNull] XSafeZoneAlertHistory request);

        /// <summary>
        /// Reading and setting categories share the request type XSafeZoneAlertCategories.
        /// </summary>
        Task<XSafeZoneAlertCategories> GetCategoriesAsync([NotNull] XSafeZoneAlertCategories request, AsyncOptions asyncOptions);

        Task<XSafeZoneAlertState> GetStateAsync([NotNull] XSafeZoneAlertState request, AsyncOptions asyncOptions);

        Task ResolveAsync([NotNull] XSafeZoneAlertResolve request, AsyncOptions asyncOptions);

        Task RestoreAsync([NotNull] XSafeZoneAlertRestore request, AsyncOptions asyncOptions);

        Task SetCategoriesAsync([NotNull] XSafeZoneAlertCategories request, AsyncOptions asyncOptions);

        IDisposable SubscribeAcknowledge([NotNull] Action<XSafeZoneAlertAcknowledge> action);

        IDisposable SubscribeResolve([NotNull] Action<XSafeZoneAlertResolve> action);

        /// <summary>
        /// Pairs with ChannelState: the property gives the value on demand, while this call hands
        /// changes to the action.
        /// </summary>
        IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);

        Task SubscribeTagsAsync([NotNull] XSafeZoneAlertSubscribe request, AsyncOptions asyncOptions);

        Task UnsubscribeTagsAsync([NotNull] XSafeZoneAlertUnsubscribe request, AsyncOptions asyncOptions);
    }
}
