/*
 * Runs a caller-supplied expression and turns a failed check, a FormatException or an
 * OverflowException into an XSaslFailureException carrying the given SASL failure; public IsValid
 * passes through the private Evaluate overloads, which supply a check that accepts every result.
 */
namespace SolteLio.Messaging.Validation
{
    using SolteLio.Messaging.Modules.Sasl.Protocol;
    using PostSharp.Patterns.Contracts;
    using System;

    public class XSaslValidator
    {
        internal static Exception CreateSaslErrorException(XSaslFailure error, Exception innerException)
        {
            // Falls back to a fixed message when the failure has no text or its text has no
            // description.
            string message = error.Text?.Description ?? "A stanza error occured.";

            return new XSaslFailureException(error, message, innerException);
        }

        internal static Exception CreateSaslErrorException(XSaslFailure error)
        {
            return new XSaslFailureException(error);
        }

        /// <summary>
        /// Only FormatException and OverflowException are wrapped; any other exception from the
        /// expression or validator passes out unchanged.
        /// </summary>
        private static T Evaluate<T>(Func<T> expression, Func<T, bool> validator, XSaslFailure error)
            where T : class
        {
            try
            {
                var value = expression();

                if (!validator(value))
                {
                    throw CreateSaslErrorException(error);
                }

                return value;
            }
            catch (FormatException exception)
            {
                throw CreateSaslErrorException(error, exception);
            }
            catch (OverflowException exception)
            {
                throw CreateSaslErrorException(error, exception);
            }
        }

        private static T Evaluate<T>(Func<T> expression, XSaslFailure error)
            where T : class
        {
            // The validator always returns true, so only a thrown parse or overflow error fails
            // here, and a null result is returned as is.
            return Evaluate(expression, _ => true, error);
        }

        public T IsValid<T>([NotNull] Func<T> expression, [NotNull] XSaslFailure error)
             where T : class
        {
            return Evaluate(expression, error);
        }
    }
}
