/*
 * Exception type for serializer failures, with the three usual constructors passing message and
 * inner exception straight to Exception.
 */
using System;

namespace SolteLio.Net.Http
{
    public class HttpSerializerException : Exception
    {
        public HttpSerializerException() { }

        public HttpSerializerException(string message)
          : base(message) { }

        public HttpSerializerException(string message, Exception innerException)
          : base(message, innerException) { }
    }
}
