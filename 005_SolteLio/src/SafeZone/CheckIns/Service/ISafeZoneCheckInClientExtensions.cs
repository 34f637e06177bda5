using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using System;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Threading.Tasks;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;
using PostSharp.Aspects;


#nullable enable




#pragma warning disable 1591

namespace SolteLio.SafeZone.CheckIns.Service
{
    /// <summary>
    /// Each method here wraps its inputs in a fragment built by XFragment&lt;T&gt;.Build and passes
    /// it to the matching ISafeZoneCheckInClient member. No request is sent from this class itself;
    /// the client instance does that, so login state and transport errors come from the client
    /// call.
    /// </summary>
    public static class ISafeZoneCheckInClientExtensions
    {
        
        /// <summary>
        /// This is the default page cap shared by GetHistory, GetSessions and GetCheckIns. A caller
        /// who passes no maxPageCount gets at most 10 pages from the returned pageable. Changing
        /// this value changes how much data every default call can pull.
        /// </summary>
        private const int DefaultCheckInsMaxPageCount = 10;
        
        
        /// <summary>
        /// Requests all safe zone check-ins for a given safe zone, time interval, and tags from a safe zone check-in server to a client.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="safeZoneId">The safe zone to retrieve history for.</param>
        /// <param name="startTimestamp">The time to retrieve the history from.</param>
        /// <param name="endTimestamp">The optional time to retrieve the history up until. If not specified, returns all records from <paramref name="startTimestamp"/>.</param>
        /// <param name="tags">The optional tags to filter results by.</param>
        /// <param name="maxPageCount">The maximum amount of pages the result pageable will request.</param>
        /// <returns>A pageable that can retrieve all safe zone check-ins for a given safe zone, time interval, and tags from a safe zone check-in server.</returns>
        public static IPageable<XSafeZoneCheckIn> GetHistory(
            [NotNull] this ISafeZoneCheckInClient client,
            XServerId safeZoneId,
            DateTimeOffset startTimestamp,
            DateTimeOffset? endTimestamp,
            XTags? tags,
            [GreaterThan(0)]
            int maxPageCount = DefaultCheckInsMaxPageCount)
        {
            // Limit(maxPageCount) caps how many pages the pageable will request. Without it, a
            // long interval could keep pulling pages with no bound. The PostSharp GreaterThan(0)
            // contract rejects zero and negative counts before this line runs, so 0 never reaches
            // Limit. A null endTimestamp and null tags are passed through as they are, so the
            // fragment builder decides how an open interval or an absent filter is sent.
            return client.GetHistory(XFragment<XSafeZoneCheckInHistory>.Build.Get(safeZoneId, startTimestamp, endTimestamp, tags)).Limit(maxPageCount);
        }
        
        /// <summary>
        /// Builds and sends a new safe zone check-in on behalf of the given client to the check-in server
        /// with a specified location.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="location">The last known location of a user performing a check-in</param>
        /// <param name="asyncOptions">The optional asynchronous operation options to use.</param>
        /// <returns>A task that represents the asynchronous check-in operation.</returns>
        /// <exception cref="ArgumentNullException">If location is null.</exception>
        /// <exception cref="InvalidOperationException">If the client has not logged in.</exception>
        public static Task CheckInAsync(
            [NotNull] this ISafeZoneCheckInClient client,
            [XValid] XGeoLocation location,
            
            AsyncOptions? asyncOptions)
        {
            // This is the minimal overload: only the location goes into the check-in fragment. The
            // XValid contract on location runs before the fragment is built.
            return client.CheckInAsync(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location), asyncOptions);
        }
        
        /// <summary>
        /// Builds and sends a new safe zone check-in on behalf of the given client to the check-in server
        /// with a specified location.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="location">The last known location of a user performing a check-in</param>
        /// <param name="escalateTimestamp">The optional timestamp upon which the user will be considered escalated if they do not check-in again.</param>
        /// <param name="escalateId">The optional unique identifier used to distinguish the escalation action upon the timestamp.</param>
        /// <param name="asyncOptions">The optional asynchronous operation options to use.</param>
        /// <returns>A task that represents the asynchronous check-in operation.</returns>
        /// <exception cref="ArgumentNullException">If location is null.</exception>
        /// <exception cref="InvalidOperationException">If the client has not logged in.</exception>
        public static Task CheckInAsync(
            [NotNull] this ISafeZoneCheckInClient client,
            [XValid] XGeoLocation location,
            
            DateTimeOffset? escalateTimestamp,
            XStringId escalateId,
            AsyncOptions? asyncOptions)
        {
            // escalateTimestamp and escalateId are forwarded together so the server can tie the
            // escalation action to its deadline. Either may be left unset; this overload does not
            // check whether one is given without the other.
            return client.CheckInAsync(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location, escalateTimestamp, escalateId), asyncOptions);
        }
        
        /// <summary>
        /// Builds and sends a new safe zone check-in on behalf of the given client to the check-in server
        /// with a specified location.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="location">The last known location of a user performing a check-in</param>
        /// <param name="escalateTimestamp">The optional timestamp upon which the user will be considered escalated if they do not check-in again.</param>
        /// <param name="escalateId">The optional unique identifier used to distinguish the escalation action upon the timestamp.</param>
        /// <param name="isAuto">A bool value indicating whether the check-in is automatic or not.</param>
        /// <param name="asyncOptions">The optional asynchronous operation options to use.</param>
        /// <returns>A task that represents the asynchronous check-in operation.</returns>
        /// <exception cref="ArgumentNullException">If location is null.</exception>
        /// <exception cref="InvalidOperationException">If the client has not logged in.</exception>
        public static Task CheckInAsync(
            [NotNull] this ISafeZoneCheckInClient client,
            [XValid] XGeoLocation location,
            
            DateTimeOffset? escalateTimestamp,
            XStringId escalateId,
            bool isAuto,
            AsyncOptions? asyncOptions)
        {
            // This is the same as the escalation overload, with isAuto passed into the fragment to
            // mark the check-in as automatic. The overloads differ only in the arguments given to
            // Build.CheckIn, so each one must keep the same argument order as that builder.
            return client.CheckInAsync(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location, escalateTimestamp, escalateId, isAuto), asyncOptions);
        }
        
        /// <summary>
        /// Builds and sends a new safe zone check-in on behalf of the given client to the check-in server
        /// with a specified location.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="location">The last known location of a user performing a check-in</param>
        /// <param name="escalateTimestamp">The optional timestamp upon which the user will be considered escalated if they do not check-in again.</param>
        /// <param name="escalateId">The optional unique identifier used to distinguish the escalation action upon the timestamp.</param>
        /// <param name="isAuto">A bool value indicating whether the check-in is automatic or not.</param>
        /// <param name="userNote">An optional note to the recipient</param>
        /// <param name="asyncOptions">The optional asynchronous operation options to use.</param>
        /// <returns>A task that represents the asynchronous check-in operation.</returns>
        /// <exception cref="ArgumentNullException">If location is null.</exception>
        /// <exception cref="InvalidOperationException">If the client has not logged in.</exception>
        public static Task CheckInAsync(
            [NotNull] this ISafeZoneCheckInClient client,
            [XValid] XGeoLocation location,
            
            DateTimeOffset? escalateTimestamp,
            XStringId escalateId,
            bool isAuto,
            string? userNote,
            AsyncOptions? asyncOptions)
        {
            // userNote may be null and is passed on unchanged. No length or content check is made
            // here.
            return client.CheckInAsync(XFragment<XSafeZoneCheckIn>.Build.CheckIn(location, escalateTimestamp, escalateId, isAuto, userNote), asyncOptions);
        }
        
        /// <summary>
        /// Requests safe zone check-in sessions for a given safe zone, time interval, and tags from a safe zone check-in server to a client.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="safeZoneId">The safe zone to retrieve safe zone check-in sessions for.</param>
        /// <param name="startTimestamp">The start time to retrieve safe zone check-in sessions from.</param>
        /// <param name="endTimestamp">The end time to retrieve safe zone check-in sessions until.</param>
        /// <param name="tags">The tags to filter results by.</param>
        /// <param name="maxPageCount">The maximum amount of pages the result pageable will request.</param>
        /// <returns>A pageable that can retrieve safe zone check-in sessions from a safe zone check-in server.</returns>
        public static IPageable<XSafeZoneCheckInSession> GetSessions(
            [NotNull] this ISafeZoneCheckInClient client,
            XServerId safeZoneId,
            DateTimeOffset startTimestamp,
            DateTimeOffset endTimestamp,
            XTags? tags,
            [GreaterThan(0)]
            int maxPageCount = DefaultCheckInsMaxPageCount)
        {
            // Unlike GetHistory, endTimestamp here is required, not nullable, so a sessions query
            // always has a closed interval. The pageable is capped by maxPageCount in the same
            // way, and that count must be above zero.
            return client.GetSessions(XFragment<XSafeZoneCheckInSessions>.Build.Get(safeZoneId, startTimestamp, endTimestamp, tags)).Limit(maxPageCount);
        }
        
        /// <summary>
        /// Requests all safe zone check-ins for a given safe zone from a safe zone check-in server to a client.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="safeZoneId">The safe zone to retrieve check-ins for.</param>
        /// <param name="maxPageCount">The maximum amount of pages the result pageable will request.</param>
        /// <returns>A pageable that can retrieve all check-ins for a given safe zone from a safe zone check-in server.</returns>
        public static IPageable<XSafeZoneCheckIn> GetCheckIns(
            [NotNull] this ISafeZoneCheckInClient client,
            [NotNull] XServerId safeZoneId,
            [GreaterThan(0)]
            int maxPageCount = DefaultCheckInsMaxPageCount)
        {
            // This fetches check-ins for the zone with no time or tag filter, so the page cap is
            // what bounds the result. safeZoneId is checked for null by the NotNull contract
            // before the call is made.
            return client.GetCheckIns(XFragment<XSafeZoneCheckIns>.Build.Get(safeZoneId)).Limit(maxPageCount);
        }
        
        /// <summary>
        /// Requests all safe zone check-ins for a given safe zone from a safe zone check-in server to a client.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="safeZoneId">The safe zone to retrieve check-ins for.</param>
        /// <param name="rsmSet">The RSM parameters to request.</param>
        /// <param name="asyncOptions">The optional asynchronous operation options to use.</param>
        /// <returns>A task that represents the asynchronous get check-ins operation.</returns>
        /// <exception cref="ArgumentNullException">If safeZoneId is null.</exception>
        /// <exception cref="InvalidOperationException">If the client has not logged in.</exception>
        public static Task<XSafeZoneCheckIns> GetCheckInsAsync(
            [NotNull] this ISafeZoneCheckInClient client,
            [NotNull] XServerId safeZoneId,
            XRsmSet? rsmSet,
            AsyncOptions? asyncOptions)
        {
            // This is the single-request form: rsmSet (which may be null) is passed into the
            // fragment to choose the page, and no Limit is applied. The caller handles paging by
            // issuing further calls with a new rsmSet.
            return client.GetCheckInsAsync(XFragment<XSafeZoneCheckIns>.Build.Get(safeZoneId, rsmSet), asyncOptions);
        }
        
        /// <summary>
        /// Builds and sends a new safe zone check-out on behalf of the given client to the check-in server.
        /// </summary>
        /// <param name="client">The client to call this extension method on.</param>
        /// <param name="asyncOptions">The optional asynchronous operation options to use.</param>
        /// <returns>A task that represents the asynchronous check-out operation.</returns>
        /// <exception cref="InvalidOperationException">If the client has not logged in.</exception>
        public static Task CheckOutAsync(
            [NotNull] this ISafeZoneCheckInClient client,
            AsyncOptions? asyncOptions)
        {
            // The check-out fragment carries no arguments, so the client call alone decides which
            // session is closed.
            return client.CheckOutAsync(XFragment<XSafeZoneCheckOut>.Build.CheckOut(), asyncOptions);
        }
    }
}
