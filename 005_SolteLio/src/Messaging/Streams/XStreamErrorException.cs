/*
 * Carries an XStreamError as an exception. Every constructor stores the result of AsSealed on the
 * given error. The message appends the error's string form, and IsRemote tells which side the
 * error came from.
 */
using System;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Streams {
    public class XStreamErrorException : Exception {
        #region Constructors

        public XStreamErrorException([NotNull] XStreamError error) {
            StreamError = error.AsSealed();
        }

        /// <summary>
        /// This is the only constructor that sets IsRemote. The others leave it false.
        /// </summary>
        public XStreamErrorException([NotNull] XStreamError error, bool isRemote) {
            StreamError = error.AsSealed();
            IsRemote = isRemote;
        }

        public XStreamErrorException([NotNull] XStreamError error, string message)
            : base(message) {
            StreamError = error.AsSealed();
        }

        public XStreamErrorException([NotNull] XStreamError error, string message, Exception innerException)
            : base(message, innerException) {
            StreamError = error.AsSealed();
        }

        #endregion
        #region Properties

        public bool IsRemote { get; }

        /// <summary>
        /// The stream error follows the base message on its own line, so logged messages show the
        /// XML of the condition.
        /// </summary>
        public override string Message => base.Message + Environment.NewLine + StreamError;

        /// <summary>
        /// The original stream error.
        /// </summary>
        public XStreamError StreamError { get; }

        #endregion
    }
}
