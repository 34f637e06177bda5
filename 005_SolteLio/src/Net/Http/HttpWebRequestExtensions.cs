/*
 * Extension methods that set the HTTP method of an HttpWebRequest and return that same request, so
 * the call can be chained with other configuration of the request.
 */
using System.Net;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    public static class HttpWebRequestExtensions
    {
        public static HttpWebRequest SetGet([NotNull] this HttpWebRequest request)
        {
            request.Method = "GET";
            return request;
        }

        public static HttpWebRequest SetPost([NotNull] this HttpWebRequest request)
        {
            request.Method = "POST";
            return request;
        }

        public static HttpWebRequest SetPut([NotNull] this HttpWebRequest request)
        {
            request.Method = "PUT";
            return request;
        }
    }
}
