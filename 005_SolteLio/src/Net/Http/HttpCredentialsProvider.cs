/*
 * Supplies credentials providers: None is one shared instance that answers every URI with
 * HttpCredentials.None, and Single wraps one credentials object and answers every URI with it.
 * Both providers reject a null URI through argument validation, and Single also rejects null
 * credentials before it builds its provider.
 */
using System;

using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    public static class HttpCredentialsProvider
    {
        /// <summary>
        /// This provider holds no state, so one instance is shared by all callers.
        /// </summary>
        public static readonly IHttpCredentialsProvider None = new NoneHttpCredentialsProvider();

        public static IHttpCredentialsProvider Single([NotNull] IHttpCredentials credentials)
        {
            Validate.Argument.IsNotNull("credentials", credentials);

            return new SingleHttpCredentialsProvider(credentials);
        }

        private class NoneHttpCredentialsProvider :
            DisposableObject,
            IHttpCredentialsProvider
        {
            public IHttpCredentials GetCredentials([NotNull] Uri uri)
            {
                Validate.Argument.IsNotNull("uri", uri);

                return HttpCredentials.None;
            }
        }

        private class SingleHttpCredentialsProvider :
            DisposableObject,
            IHttpCredentialsProvider
        {
            private readonly IHttpCredentials _credentials;

            public SingleHttpCredentialsProvider(IHttpCredentials credentials)
            {
                _credentials = credentials;
            }

            public IHttpCredentials GetCredentials([NotNull] Uri uri)
            {
                Validate.Argument.IsNotNull("uri", uri);

                // The URI is only validated; the same stored credentials come back for every host
                // and path.
                return _credentials;
            }
        }
    }
}
