using System;
using SolteLio.Messaging;
using SolteLio.Reactive;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
    /// <summary>
    /// Hash-base strings start with a slash while request addresses are relative without one.
    /// </summary>
    public static class SafeZoneUserApiUrls
    {
        /// <summary>
        /// Only used to make relative addresses absolute for parsing.
        /// </summary>
        private static readonly Uri FakeBaseUri = new Uri("https://safezone.example");


        // Returns /api/safezone/users/<u:userId>/photo?hash=
        // The hash needs to be appended to get the correct photo location 
        public static string CommonPhotoBaseLocationWithHash([NotNull] XAccountId userId) =>
            $"/api/safezone/users/{userId}/photo?hash=";

        // Returns /api/safezones/<s:safeZoneId>/users/<u:userId>/photo?hash=
        // The hash needs to be appended to get the correct photo location 
        public static string PhotoBaseLocationWithHash([NotNull] XServerId safeZoneId, [NotNull] XAccountId userId) =>
            $"/api/safezones/{safeZoneId}/users/{userId}/photo?hash=";

        // Returns api/safezone/user/photo
        // PUT photo for self
        public static readonly Uri PutPhotoCommon = new Uri($"api/safezone/user/photo", UriKind.Relative);

        // Returns api/safezones/<s:safeZoneId>/user/photo
        // PUT photo for self
        public static Uri PutPhoto([NotNull] XServerId safeZoneId) => new Uri($"api/safezones/{safeZoneId}/user/photo", UriKind.Relative);

        // Returns api/safezones/<s:safeZoneId>/users/<u:userId>/photo?hash=<hash>
        // GET photo for user
        public static Uri GetPhoto([NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotEmpty] string hash) =>
            new Uri($"api/safezones/{safeZoneId}/users/{userId}/photo?hash={hash}", UriKind.Relative);

        // Parses api/safezones/<s:safeZoneId>/users/<u:userId>/photo?hash=<hash>
        public static (XServerId safeZoneId, XAccountId userId, string hash) GetPhotoParts([NotNull] Uri uri)
        {
            // Relative addresses expose no segments or query, so they are resolved against a
            // placeholder host first; that host never appears in the result.
            var u = uri.IsAbsoluteUri ? uri : new Uri(FakeBaseUri, uri);
            // Segment indexes assume the leading slash counts as segment 0, so "api/",
            // "safezones/", id, "users/", id give id at 3 and 5; a shorter path throws on
            // indexing.
            return (
                (XServerId)u.Segments[3].TrimEnd('/'),
                (XAccountId)u.Segments[5].TrimEnd('/'),
                u.GetQueryParameterValue("hash")
            );
        }
    }
}
