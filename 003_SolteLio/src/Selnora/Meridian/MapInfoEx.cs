/*
 * Fetches one map's metadata from the Meridian editor REST API and builds a MapInfo from the JSON
 * reply, sharing a single static HttpClient across calls.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using Selnora.Meridian.Editor;
using Selnora.Meridian.Maps;

using SolteLio.Threading.Tasks;

using Org.Json;

namespace SolteLio.Selnora.Meridian
{
    public class MapInfoEx
    {
        private static readonly HttpClient Client = new HttpClient();

        public static async Task<MapInfo> GetMapInfoAsync([NotNull] EditorKey mapKey, [NotEmpty] string token, AsyncOptions asyncOptions)
        {
            var id = mapKey.Parent.Id;
            var baseUrl = new Uri("https://edit.meridianapps.com");

            // The location id comes from the key's parent, so a parent id L1 and a map id M2 give
            // the relative path api/locations/L1/maps/M2.
            var url = new Uri(baseUrl, Culture.Invariant($"api/locations/{id}/maps/{mapKey.Id}"));

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Token", token);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var response = await Client.SendAsync(request, asyncOptions.CancellationToken);

                // A non-success status throws here before the body is read.
                response.EnsureSuccessStatusCode();

                // Unlike SendAsync, the body read does not take the cancellation token.
                var resonse = await response.Content.ReadAsStringAsync();
                using (var payload = new JSONObject(resonse))
                {
                    return MapInfo.FromJSONObject(payload, mapKey);
                }
            }
        }
    }
}
