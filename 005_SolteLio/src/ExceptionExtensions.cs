using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text;

namespace SolteLio
{
    /// <summary>
    /// Provides extensions for <see cref="Exception"/> types.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Determines if an exception if of a specific type.
        /// </summary>
        /// <typeparam name="T">Type to check for.</typeparam>
        /// <param name="exception">Exception to check if of a specific type.</param>
        /// <returns>True is there is an exception or inner exception of the specific type, else false.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static bool Any<T>([NotNull] this Exception exception) where T : Exception
        {
            Validate.Argument.IsNotNull(exception, nameof(exception));
            // The outer exception is tested first, then each InnerException. Of an
            // AggregateException, only its first inner exception is followed.
            do
            {
                if (exception is T)
                    return true;

                exception = exception.InnerException;
            } while (exception != null);

            return false;
        }

        /// <summary>
        /// Gets the exception which is based on another exception.
        /// </summary>
        /// <param name="exception">Exception to search for root exception base on.</param>
        /// <returns>Root exception or <see cref="Exception"/> if the exception passed is the root exception.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static Exception GetRootException([NotNull] this Exception exception)
        {
            Validate.Argument.IsNotNull(exception, nameof(exception));
            if (exception is AggregateException aggregateException)
            {
                // Flatten merges nested aggregates. The first GetBaseException steps through
                // single-child aggregates. The second follows the InnerException chain of the
                // result. With several children the aggregate itself is returned.
                return aggregateException.Flatten().GetBaseException().GetBaseException();
            }
            else
            {
                // This follows InnerException to the innermost exception, or returns the exception
                // itself if there is none.
                return exception.GetBaseException();
            }
        }

        /// <summary>
        /// Throws the exception without loosing the stack trace. Preserve stack trace behavior differs between
        /// .Net Framework and CoreCLR. In .Net Framework, the stack trace is preserved, whereas in CoreCLR it’s
        /// lost. To consistently preserve stack trace information on both platforms, you need to wrap the call in
        /// a call to <see cref="ExceptionDispatchInfo.Capture(Exception) "/>.
        /// </summary>
        /// <param name="exception">Exception to rethrow.</param>
        /// <exception cref="ArgumentNullException"/>
        public static void Throw([NotNull] this Exception exception)
        {
            // Capture(...).Throw() always throws, so this method never returns normally. The
            // rethrown exception keeps its original stack trace, with the new throw point added.
            Validate.Argument.IsNotNull(exception, nameof(exception));

            // Note: https://github.com/dotnet/wpf/issues/1760
            ExceptionDispatchInfo.Capture(exception).Throw();
        }

        /// <summary>
        /// Outputs an exception's standard string representation (including the inner exception).
        /// </summary>
        /// <param name="exception">Exception to return the string representation of.</param>
        /// <param name="stripAsyncStackFrames">
        /// Whether to remove asynchronous stack frames from the stack trace. Removing will make the stack trace more readable.
        /// </param>
        /// <returns>Standard output string of <see cref="Exception.ToString()"/>.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static string ToString([NotNull] this Exception exception, bool stripAsyncStackFrames)
        {
            Validate.Argument.IsNotNull(exception, nameof(exception));
            string s = exception.ToString();
            if (stripAsyncStackFrames == false)
            {
                return s;
            }

            var sb = new StringBuilder();
            using (var reader = new StringReader(s))
            {
                while (true)
                {
                    string? line = reader.ReadLine();
                    if (line == null)
                    {
                        break;
                    }

                    // Lines starting with "---" in the first column are separator lines and are
                    // dropped. Indented lines are kept.
                    if (line.StartsWith("---", StringComparison.Ordinal))
                    {
                        continue;
                    }

                    // Frames from the await and rethrow machinery are dropped; application frames
                    // stay.
                    if (line.Contains("System.Runtime.CompilerServices.TaskAwaiter", StringComparison.Ordinal))
                    {
                        continue;
                    }

                    if (line.Contains("System.Runtime.ExceptionServices.ExceptionDispatchInfo", StringComparison.Ordinal))
                    {
                        continue;
                    }

                    sb.AppendLine(line);
                }
            }

            // Unlike the unstripped string, this result always ends with a line break.
            return sb.ToString();
        }

        /// <summary>
        /// Gets the custom message of an exception; <c>null</c> if the exception message is the default exception message of
        /// the specified exception type.
        /// </summary>
        /// <typeparam name="T">Type of exception.</typeparam>
        /// <param name="exception">Exception to get the custom message of.</param>
        /// <returns>Custom message; <c>null</c> if no custom message was supplied.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static string? GetCustomMessageOrNull<T>([NotNull] this T exception)
            where T : Exception, new()
        {
            Validate.Argument.IsNotNull(exception, nameof(exception));
            // The comparison uses the default message of the static type T, not the runtime type.
            // A derived exception passed as its base type is compared against the base's default
            // message.
            return exception.Message != DefaultExceptionMessage<T>.DefaultMessage ? exception.Message : null;
        }

        private static class DefaultExceptionMessage<T>
            where T : Exception, new()
        {
            /// <summary>
            /// new T() runs once per closed type T, the first time the message is needed.
            /// </summary>
            public static readonly string DefaultMessage = new T().Message;
        }
    }
}
