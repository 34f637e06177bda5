/*
 * Signals that a stream should be redirected and carries the target URIs alongside the usual
 * message and inner exception.
 */
using System;
using System.Collections.Generic;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Streams {
    public class XStreamRedirectException : Exception {
        public XStreamRedirectException([NotNull] IEnumerable<Uri> uris) {
            Uris = uris;
        }

        public XStreamRedirectException([NotNull] IEnumerable<Uri> uris, string message)
            : base(message) {
            Uris = uris;
        }

        public XStreamRedirectException([NotNull] IEnumerable<Uri> uris, string message, Exception innerException)
            : base(message, innerException) {
            Uris = uris;
        }

        /// <summary>
        /// The sequence passed to the constructor is kept as given and not enumerated, so a lazy
        /// sequence is evaluated only when read.
        /// </summary>
        public IEnumerable<Uri> Uris { get; }
    }
}
