using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Represents a TLS alert exception.
    /// </summary>
    public class TlsAlertException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TlsAlertException"/> class.
        /// </summary>
        /// <param name="alert">TLS alert that triggered this exception.</param>
        public TlsAlertException([NotNull] TlsAlert alert) => Alert = alert;

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsAlertException"/> with a specified error
        /// message.
        /// </summary>
        /// <param name="alert">TLS alert that triggered this exception.</param>
        /// <param name="message">A message that describes the error.</param>
        public TlsAlertException(
            [NotNull] TlsAlert alert,
            string message)
            : base(message)
            => Alert = alert;

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsAlertException"/> class with a specified
        /// error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="alert">TLS alert that triggered this exception.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter is
        /// not a null reference, the current exception is raised in a catch block that handles the inner
        /// exception.
        /// </param>
        public TlsAlertException(
            [NotNull] TlsAlert alert,
            Exception innerException)
            : base(null, innerException)
            => Alert = alert;

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsAlertException"/> class with a specified
        /// error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="alert">TLS alert that triggered this exception.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter is
        /// not a null reference, the current exception is raised in a catch block that handles the inner
        /// exception.
        /// </param>
        /// <param name="message">A message that describes the error.</param>
        public TlsAlertException(
            [NotNull] TlsAlert alert,
            string message,
            Exception innerException)
            : base(message, innerException)
            => Alert = alert;

        /// <summary>
        /// TLS alert that triggered this exception.
        /// </summary>
        public TlsAlert Alert { get; }

        /// <summary>
        /// Adds the alert description in brackets on its own line after the base message, so the
        /// alert shows even when no message was given.
        /// </summary>
        public override string Message => base.Message + Environment.NewLine + "[" + Alert.Description + "]";
    }
}
