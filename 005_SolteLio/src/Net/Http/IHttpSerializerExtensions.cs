/*
 * Lets a serializer check whether it can read a response, whichever response type the caller
 * holds: each overload pulls out the content type and defers to CanReadContentType.
 */
using System.Net;
using System.Net.Http;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    public static class IHttpSerializerExtensions
    {
        public static bool CanRead<T>([NotNull] this IHttpSerializer<T> serializer, [NotNull] HttpWebResponse response)
          where T : class
        {
            return serializer.CanReadContentType(response.ContentType);
        }

        public static bool CanRead<T>([NotNull] this IHttpSerializer<T> serializer, [NotNull] HttpResponse response)
          where T : class
        {
            return serializer.CanReadContentType(response.WebResponse.ContentType);
        }

        public static bool CanRead<T>([NotNull] this IHttpSerializer<T> serializer, [NotNull] HttpResponseMessage response)
          where T : class
        {
            // Headers.ContentType is null when the response sent no Content-Type header, and the
            // null-conditional then passes null rather than throwing.
            return serializer.CanReadContentType(response.Content.Headers.ContentType?.MediaType);
        }
    }
}
