/*
 * Extension methods on ISafeZoneMapClient that turn plain ids into the request fragments taken by
 * the client's own overloads and return the client's task unchanged. GetMapLayersAsync builds a
 * layers fragment and DeleteMapLayerAsync builds a delete-layer fragment; SetMapLayerAsync hands
 * the layer straight to the client. Every method is marked thread-safe with callback semantics and
 * traced as a diagnostic asynchronous execution.
 */
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.SafeZone.Maps.Protocol;
using SolteLio.Diagnostics;
using PostSharp.Extensibility;
using PostSharp.Reflection;

namespace SolteLio.SafeZone.Maps.Service
{
    public static class ISafeZoneMapClientExtensions
    {
        [return: NotNull]
        [ThreadSafe(Resource = ResourceNames.Thread, ThreadSafety = ThreadSafety.Callback)]
        [ExecutionTraceAsync(TraceTypes.Diagnostic)]
        public static Task<XSafeZoneMapLayers> GetMapLayersAsync(
            [NotNull] this ISafeZoneMapClient client,
            [NotNull] XServerId safeZoneId,
            AsyncOptions asyncOptions)
        {
            // The method is not async, so an exception from Build.Get is thrown directly to the
            // caller rather than placed in the returned task.
            return client.GetMapLayersAsync(XSafeZoneMapLayers.Build.Get(safeZoneId), asyncOptions);
        }

        [return: NotNull]
        [ThreadSafe(Resource = ResourceNames.Thread, ThreadSafety = ThreadSafety.Callback)]
        [ExecutionTraceAsync(TraceTypes.Diagnostic)]
        public static Task<XSafeZoneMapLayer> SetMapLayerAsync(
            [NotNull] this ISafeZoneMapClient client,
            [NotNull] XSafeZoneMapLayer layer,
            AsyncOptions asyncOptions)
        {
            return client.SetMapLayerAsync(layer, asyncOptions);
        }

        [return: NotNull]
        [ThreadSafe(Resource = ResourceNames.Thread, ThreadSafety = ThreadSafety.Callback)]
        [ExecutionTraceAsync(TraceTypes.Diagnostic)]
        public static Task DeleteMapLayerAsync(
            [NotNull] this ISafeZoneMapClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId mapLayerId,
            AsyncOptions asyncOptions)
        {
            // Both ids go into a single delete-layer fragment, SafeZone id first and layer id
            // second, which is then sent with the caller's async options.
            return client.DeleteMapLayerAsync(XSafeZoneDeleteMapLayer.Build.Delete(safeZoneId, mapLayerId), asyncOptions);
        }
    }
}
