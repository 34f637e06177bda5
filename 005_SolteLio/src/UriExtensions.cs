using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;
using SolteLio.Web;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using SolteLio.Annotations;

namespace SolteLio
{
    /// <summary>
    /// Convenience methods for manipulating URIs.
    /// </summary>
    [PublicAPI]
    public static class UriExtensions
    {
        public static Uri AppendAbsolutePath([NotNull] this Uri uri, [NotNull] params string[] parts)
        {
            // Trimming the trailing '/' before splitting stops an empty segment from doubling the
            // slash: "/a/b/" plus "c" gives "/a/b/c", not "/a/b//c". The leading empty segment
            // keeps the path rooted.
            return new UriBuilder(uri) { Path = string.Join("/", uri.AbsolutePath.TrimEnd('/').Split("/").Concat(parts)) }.Uri;
        }

        public static Uri AppendQuery([NotNull] this Uri uri, [NotNull] IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var builder = new UriBuilder(uri);
            var query = builder.Query;

            // UriBuilder.Query returns the existing query with its leading '?', so query[1..]
            // drops it before joining; assigning it back with the '?' would double it on
            // frameworks that prepend one.
            if (query.Length > 0)
                builder.Query = string.Join("&", query[1..], HttpUtilityEx.ToQueryString(parameters));
            else
                builder.Query = HttpUtilityEx.ToQueryString(parameters);

            return builder.Uri;
        }

        public static Uri AppendQuery([NotNull] this Uri uri, KeyValuePair<string, object> parameter)
        {
            var builder = new UriBuilder(uri);
            var query = builder.Query;

            // Same rule as the collection overload: an existing query keeps its values and the new
            // pair is joined after an '&'.
            if (query.Length > 0)
                builder.Query = string.Join("&", query[1..], HttpUtilityEx.ToQueryString(parameter));
            else
                builder.Query = HttpUtilityEx.ToQueryString(parameter);

            return builder.Uri;
        }

        public static Uri AppendQuery([NotNull] this Uri uri, [NotNull] string name, [NotNull] object value)
        {
            return uri.AppendQuery(new KeyValuePair<string, object>(name, value));
        }

        /// <summary>
        /// Verifies the existence of a file or web resource indicated by a URI.
        /// </summary>
        /// <param name="uri">The URI of the file or web resource.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        /// <returns>
        /// <see langword="true"/> if the file or resource exists,
        /// <see langword="false"/> if it doesn't,
        /// <see cref="TaskStatus.Faulted"/> if an error occurs.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="uri"/> has an unsupported protocol.</exception>
        /// <seealso cref="System.IO.File.Exists"/>
        public static async Task<bool> ExistsAsync([Absolute] this Uri uri, AsyncOptions asyncOptions)
        {
            // The scheme is checked before branching, so an unsupported scheme throws before any
            // file or network access.
            Validate.Argument.IsOneOf("uri.Scheme", uri.Scheme, "file", "http", "https");

            // File URIs never touch the network; existence is checked on the local path.
            if (uri.IsFile)
            {
                return System.IO.File.Exists(uri.LocalPath);
            }

            // The response is disposed on every path, including the early not-found return.
            using var response = await new HttpRequest(uri).GetResponseAsync(asyncOptions);

            // Only 404 counts as absent; any other error status is thrown below, so the task
            // faults instead of returning false.
            if (response.WebResponse.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return false;
            }

            response.ThrowIfError();

            return true;
        }

        public static Uri GetBase([NotNull] this Uri uri)
        {
            return new UriBuilder { Scheme = uri.Scheme, Host = uri.Host, Port = uri.Port }.Uri;
        }

        public static NameValueCollection GetQueryParameters([NotNull] this Uri uri)
        {
            return HttpUtility.ParseQueryString(uri.Query);
        }

        public static string GetQueryParameterValue([NotNull] this Uri uri, string name)
        {
            // Returns null when the name is absent; repeated values come back joined by commas.
            return HttpUtility.ParseQueryString(uri.Query).Get(name);
        }

        public static string[] GetQueryParameterValues([NotNull] this Uri uri, string name)
        {
            // Returns null rather than an empty array when the name is absent.
            return HttpUtility.ParseQueryString(uri.Query).GetValues(name);
        }

        /// <summary>
        /// Sends a GET request to the specified URI and returns the response body as a string.
        /// </summary>
        /// <param name="uri">The URI of the page to retrieve.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        /// <returns>The response body, or <see cref="TaskStatus.Faulted"/> if an error occurs.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="uri"/> has an unsupported protocol.</exception>
        public static Task<string> GetTextAsync([Absolute] this Uri uri, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsOneOf("uri.Scheme", uri.Scheme, "file", "http", "https");

            // UTF-8 without a byte order mark is the default encoding.
            return uri.GetTextAsync(new UTF8Encoding(false), asyncOptions);
        }

        public static async Task<string> GetTextAsync([Absolute] this Uri uri, Encoding encoding, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsOneOf("uri.Scheme", uri.Scheme, "file", "http", "https");

            if (uri.IsFile)
            {
                // The encoding applies to the file read; a byte order mark in the file can still
                // override it.
                return System.IO.File.ReadAllText(uri.LocalPath, encoding);
            }

            var request = new HttpRequest(uri);

            return await request.GetResponseBodyAsync<string>(new TextHttpSerializer(encoding), asyncOptions);
        }

        /// <summary>
        /// Creates a new URI with no host or scheme.
        /// </summary>
        /// <param name="uri">The existing URI.</param>
        /// <param name="query">The query parameters.</param>
        public static Uri RelativeUriWithQuery([Relative] this Uri uri, [NotNull] IEnumerable<KeyValuePair<string, object>> query)
        {
            var builder = uri.ToString();

            // A '?' is added only when the text has none yet. A relative URI that already has a
            // query and doesn't end in '?' or '&' gets an '&' before the new parameters.
            if (builder.IndexOf('?') < 0)
                builder += "?";
            else if (builder.LastOrDefault() != '?' && builder.LastOrDefault() != '&')
                builder += "&";

            return new Uri(builder + HttpUtilityEx.ToQueryString(query), UriKind.Relative);
        }

        /// <summary>
        /// Creates a new URI from an existing URI using the scheme and host the provided base URI.
        /// </summary>
        /// <param name="uri">The existing URI.</param>
        /// <param name="baseUri">The base URI.</param>
        public static Uri WithBase([NotNull] this Uri uri, [NotNull] Uri baseUri)
        {
            // Only scheme, host and port come from the base; path, query and fragment stay from
            // the original URI.
            return new UriBuilder(uri) { Scheme = baseUri.Scheme, Host = baseUri.Host, Port = baseUri.Port }.Uri;
        }

        public static Uri WithHost([NotNull] this Uri uri, [NotNull] string host)
        {
            return new UriBuilder(uri) { Host = host }.Uri;
        }

        public static Uri WithPath([NotNull] this Uri uri, [NotNull] params string[] parts)
        {
            // The parts replace the whole path; nothing from the old path is kept.
            return new UriBuilder(uri) { Path = string.Join("/", parts) }.Uri;
        }

        /// <summary>
        /// The query replaces the existing one entirely; a null query clears it.
        /// </summary>
        public static Uri WithPathAndQuery([NotNull] this Uri uri, [NotEmpty] string path, string query)
        {
            return new UriBuilder(uri) { Path = path, Query = query }.Uri;
        }

        public static Uri WithQuery([NotNull] this Uri uri, [NotEmpty] string query)
        {
            return new UriBuilder(uri) { Query = query }.Uri;
        }

        public static Uri WithQuery([NotNull] this Uri uri, [NotNull] params KeyValuePair<string, object>[] parameters)
        {
            // Every WithQuery overload replaces the existing query rather than appending to it;
            // use AppendQuery to keep existing values.
            return new UriBuilder(uri) { Query = HttpUtilityEx.ToQueryString(parameters) }.Uri;
        }
        public static Uri WithQuery([NotNull] this Uri uri, [NotNull] string key, [NotNull] object value)
        {
            return new UriBuilder(uri) { Query = HttpUtilityEx.ToQueryString(key, value) }.Uri;
        }

        public static Uri WithQuery([NotNull] this Uri uri, [NotNull] IUriParameters parameters)
        {
            return new UriBuilder(uri) { Query = HttpUtilityEx.ToQueryString(parameters) }.Uri;
        }

        public static Uri WithQuery([NotNull] this Uri uri, [NotNull] IEnumerable<KeyValuePair<string, object>> parameters)
        {
            return new UriBuilder(uri) { Query = HttpUtilityEx.ToQueryString(parameters) }.Uri;
        }

        public static Uri WithQuery([NotNull] this Uri uri, [NotNull] IEnumerable<(string key, object value)> parameters)
        {
            return new UriBuilder(uri) { Query = HttpUtilityEx.ToQueryString(parameters) }.Uri;
        }

        public static Uri WithQuery([NotNull] this Uri uri, [NotNull] params (string key, object value)[] parameters)
        {
            return new UriBuilder(uri) { Query = HttpUtilityEx.ToQueryString(parameters) }.Uri;
        }

        public static Uri WithQuery([NotNull] this Uri uri, [NotNull] NameValueCollection query)
        {
            return new UriBuilder(uri) { Query = HttpUtilityEx.ToQueryString(query) }.Uri;
        }
    }
}
