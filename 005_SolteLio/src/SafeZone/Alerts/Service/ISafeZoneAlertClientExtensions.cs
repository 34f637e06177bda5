/*
 * Lets callers use ISafeZoneAlertClient with plain ids, tags, time ranges and notes instead of
 * building protocol fragments themselves. Each method builds one fragment through
 * XFragment<T>.Build and hands it to the matching client method together with the caller's
 * AsyncOptions; the class keeps no state, so calls can be made in any order. Listing queries come
 * in two forms: the IPageable forms pass a null result set and bound paging with Limit, while the
 * Async forms take an explicit XRsmSet and return a single response. The state queries reduce the
 * reply to its State string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Collections.Generic;
using SolteLio.Threading.Tasks;

using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;


namespace SolteLio.SafeZone.Alerts.Service
{
    /// <summary>
    /// Various useful extension methods on ISafeZoneAlertClient
    /// </summary>
    public static class ISafeZoneAlertClientExtensions
    {
        #region Constants

        /// <summary>The maximum number of pages of results to query by default.</summary>
        private const int DefaultAlertHistoryMaxPageCount = 100;

        /// <summary>The maximum number of pages of results to query by default.</summary>
        public const int DefaultAlertsMaxPageCount = 10;

        #endregion

        #region Methods

        #region Direct Requests
        
        /// <summary>
        /// Acknowledges a single alert.
        /// </summary>
        public static Task AcknowledgeAsync (
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId alertId,
            AsyncOptions asyncOptions)
        {
            // The alert is picked out by all three values (zone, raiser and alert id) together,
            // and the fragment carries all three to the client.
            return client.AcknowledgeAsync(XFragment<XSafeZoneAlertAcknowledge>.Build.Acknowledge(safeZoneId, raiserId, alertId), asyncOptions);
        }


        /// <summary>
        /// Cancels a scheduled but not yet raised alert
        /// </summary>
        public static Task CancelAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XStringId alertId,
            AsyncOptions asyncOptions)
        {
            // Only the alert id goes into the fragment, unlike acknowledge, resolve and restore,
            // which also name the zone and raiser.
            return client.CancelAsync(XFragment<XSafeZoneAlertCancel>.Build.Cancel(alertId), asyncOptions);
        }
        
        
        /// <summary>
        /// Gets the full alert history for an alert.
        /// </summary>
        public static IPageable<XSafeZoneAlert> GetHistory (
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId alertId,
            [GreaterThan(0)]int maxPageCount = DefaultAlertHistoryMaxPageCount)
        {
            // The result set is passed as null so that the pageable does the paging. Limit
            // receives maxPageCount, which defaults to 100, to bound how many pages are requested.
            return client.GetHistory(XFragment<XSafeZoneAlertHistory>.Build.Get(safeZoneId, raiserId, alertId, null)).Limit(maxPageCount);
        }


        /// <summary>
        /// Gets the full alert history for an alert.
        /// </summary>
        public static Task<XSafeZoneAlertHistory> GetHistoryAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId alertId,
            XRsmSet rsmSet,
            AsyncOptions asyncOptions)
        {
            // The caller supplies the XRsmSet, so this returns one history response for that
            // window instead of a pageable. Passing null here builds the same fragment that the
            // pageable GetHistory sends.
            return client.GetHistoryAsync(XFragment<XSafeZoneAlertHistory>.Build.Get(safeZoneId, raiserId, alertId, rsmSet), asyncOptions);
        }

        /// <summary>
        /// Gets the alert categories
        /// </summary>
        public static Task<XSafeZoneAlertCategories> GetCategoriesAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            AsyncOptions asyncOptions)
        {
            // Only the zone id is sent; the categories come back as the XSafeZoneAlertCategories
            // response itself.
            return client.GetCategoriesAsync(XFragment<XSafeZoneAlertCategories>.Build.Get(safeZoneId), asyncOptions);
        }

        
        /// <summary>
        /// Sets the alert categories
        /// </summary>
        public static Task SetCategoriesAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            IEnumerable<XSafeZoneAlertCategory> categories,
            AsyncOptions asyncOptions)
        {
            // The categories sequence is handed to the builder unchanged, so any filtering or
            // de-duplication of entries has to happen before this call.
            return client.SetCategoriesAsync(XFragment<XSafeZoneAlertCategories>.Build.Set(safeZoneId, categories), asyncOptions);
        }


        /// <summary>
        /// Resolves a single alert.
        /// </summary>
        public static Task ResolveAsync (
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId alertId,
            [NotNull] XStringId categoryId,            
            string note,
            AsyncOptions asyncOptions)
        {
            // The category id is marked NotNull but note is not, so a resolve may carry no note.
            return client.ResolveAsync(XFragment<XSafeZoneAlertResolve>.Build.Resolve(safeZoneId, raiserId, alertId, categoryId, note), asyncOptions);
        }

        /// <summary>
        /// Restores a single alert.
        /// </summary>
        public static Task RestoreAsync (
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId alertId,
            AsyncOptions asyncOptions)
        {
            // Takes the same three identifiers as acknowledge and resolve, and builds a restore
            // fragment from them.
            return client.RestoreAsync(XFragment<XSafeZoneAlertRestore>.Build.Restore(safeZoneId, raiserId, alertId), asyncOptions);
        }

        #endregion


        #region GetAlerts


        /// <summary>
        /// Gets the alerts.
        /// </summary>
        /// <param name="maxPageCount">The maximum page count.</param>
        /// <returns></returns>
        public static IPageable<XSafeZoneAlert> GetAlerts(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [GreaterThan(0)]int maxPageCount = DefaultAlertHistoryMaxPageCount)
        {
            // All five filters (start, end, tags, raiser tags and result set) are null, so the
            // query covers every alert in the zone. The default limit is 100 pages, taken from the
            // same constant that GetHistory uses.
            return client.GetAlerts(
                XFragment<XSafeZoneAlerts>.Build.Get(safeZoneId, null, null, null, null, null)).Limit(maxPageCount);
        }        

        /// <summary>
        /// Gets the alerts.
        /// </summary>
        /// <param name="maxPageCount">The maximum page count.</param>
        /// <returns></returns>
        public static IPageable<XSafeZoneAlert> GetAlerts(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            DateTimeOffset? start,
            DateTimeOffset? end,
            XTags tags,
            XTags raiserTags,
            [GreaterThan(0)]int maxPageCount = DefaultAlertHistoryMaxPageCount)
        {
            // Any filter left null is passed to the builder as null, so calling this with every
            // filter null sends the same fragment as the unfiltered overload. The result set is
            // still null so that the pageable controls paging.
            return client.GetAlerts(
                XFragment<XSafeZoneAlerts>.Build.Get(safeZoneId, start, end, tags, raiserTags, null)).Limit(maxPageCount);
        }

        /// <summary>
        /// Gets the alerts.
        /// </summary>
        /// <returns></returns>
        public static Task<XSafeZoneAlerts> GetAlertsAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            DateTimeOffset? start,
            DateTimeOffset? end,
            XTags tags,
            XTags raiserTags,
            XRsmSet rsmSet,
            AsyncOptions asyncOptions)
        {
            // This is the single-request form of the filtered query; the caller's rsmSet picks the
            // page instead of relying on Limit.
            return client.GetAlertsAsync(XFragment<XSafeZoneAlerts>.Build.Get(safeZoneId, start, end, tags, raiserTags, rsmSet), asyncOptions);
        }

        #endregion


        #region GetState
        

        /// <summary>
        /// Gets the state for an alert.
        /// </summary>
        public static Task<String> GetStateAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XStringId alertId,
            AsyncOptions asyncOptions)
        {
            // Only the alert id is sent. ToResult maps the completed XSafeZoneAlertState reply to
            // its State string, so callers never see the full fragment.
            return client.GetStateAsync(XFragment<XSafeZoneAlertState>.Build.Get(alertId), asyncOptions).ToResult(x => x.State);
        }


        /// <summary>
        /// Gets the state for an alert.
        /// </summary>
        public static Task<String> GetStateAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId alertId,
            AsyncOptions asyncOptions)
        {
            // Works like the alert-id overload, but the fragment also names the zone and the
            // raiser. The reply is reduced to its State string in the same way.
            return client.GetStateAsync(XFragment<XSafeZoneAlertState>.Build.Get(safeZoneId, raiserId, alertId), asyncOptions).ToResult(x => x.State);
        }
        

        #endregion


        #region Subscription

        /// <summary>
        /// Subscribes for tags on the alert server
        /// </summary>
        public static Task SubscribeTagsAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            [NotNull] XTags tags,
            AsyncOptions asyncOptions)
        {
            // The userId is the account whose subscription changes, which may differ from a raiser
            // id. The tags are sent as one XTags value in one request.
            return client.SubscribeTagsAsync(XFragment<XSafeZoneAlertSubscribe>.Build.Subscribe(safeZoneId, userId, tags), asyncOptions);
        }


        /// <summary>
        /// Unsubscribes for tags on the alert server
        /// </summary>
        public static Task UnsubscribeTagsAsync(
            [NotNull] this ISafeZoneAlertClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            [NotNull] XTags tags,
            AsyncOptions asyncOptions)
        {
            // Mirrors SubscribeTagsAsync with the same three arguments but builds an unsubscribe
            // fragment. The tags given here are the ones to remove for that user.
            return client.UnsubscribeTagsAsync(XFragment<XSafeZoneAlertUnsubscribe>.Build.Unsubscribe(safeZoneId, userId, tags), asyncOptions);
        }


        #endregion

        #endregion
    }
}
