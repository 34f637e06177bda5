/*
 * Holds the settings an HTTP client reads: one or more base URIs, a credentials provider with a
 * flag saying whether these settings own it, optional correlation and forwarded-for strings,
 * counters and an exception handler. Constructors that take plain credentials wrap them with
 * HttpCredentialsProvider.Single and set ownership to true. Single-URI constructors wrap the URI
 * in a one-element array, so BaseUris is always a sequence.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using SolteLio.Net.Http;

namespace SolteLio.Messaging.Http
{
    public class XHttpClientSettings : XSettings
    {
        /// <summary>
        /// Shared fallback handler built from ExceptionHandler.Default, with Ignore registered for
        /// four transport-level exception types: HttpRequestException, IOException, SocketException
        /// and TaskCanceledException.
        /// </summary>
        private static readonly IExceptionHandler DefaultExceptionHandler = SolteLio.ExceptionHandler.Default
            .Ignore<HttpRequestException>(true)
            .Ignore<System.IO.IOException>(true)
            .Ignore<System.Net.Sockets.SocketException>(true)
            .Ignore<TaskCanceledException>(true);

        private IExceptionHandler _exceptionHandler = DefaultExceptionHandler;

        public XHttpClientSettings(IEnumerable<Uri> baseUris, IHttpCredentials credentials)
            : this(baseUris, HttpCredentialsProvider.Single(credentials), true)
        {
        }

        public XHttpClientSettings([NotEmpty] IEnumerable<Uri> baseUris, [NotNull] IHttpCredentialsProvider credentialsProvider, Boolean ownsProvider)
        {
            this.BaseUris = baseUris;
            this.CredentialsProvider = credentialsProvider;
            this.OwnsCredentialsProvider = ownsProvider;
        }

        public XHttpClientSettings(Uri baseUri, IHttpCredentials credentials)
            : this(baseUri, HttpCredentialsProvider.Single(credentials), true)
        {
        }

        public XHttpClientSettings([NotNull] Uri baseUri, [NotNull] IHttpCredentialsProvider credentialsProvider, Boolean ownsProvider)
        {
            this.BaseUris = new []{ baseUri };
            this.CredentialsProvider = credentialsProvider;
            this.OwnsCredentialsProvider = ownsProvider;
        }

        public IEnumerable<Uri> BaseUris { get; }

        public String CorrelationId { get; set; }

        public String ForwardedFor { get; set; }

        /// <summary>
        /// Each settings object gets its own fresh instance by default, and the contract forbids
        /// setting it to null.
        /// </summary>
        [NotNull]
        public XHttpClientCounters Counters { get; set; } = new XHttpClientCounters();

        public IHttpCredentialsProvider CredentialsProvider { get; }

        public IExceptionHandler ExceptionHandler
        {
            get => _exceptionHandler;
            // Assigning null restores the shared default, so the getter never returns null.
            set => _exceptionHandler = value ?? DefaultExceptionHandler;
        }

        public Boolean OwnsCredentialsProvider { get; }
    }
}
