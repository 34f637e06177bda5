/*
 * Exception for invalid or unsupported data, which can optionally name the offending form field
 * and its error. ToStanzaError turns it into a not-acceptable stanza error that carries the custom
 * message as its description. When a field name is set, it also attaches a field error condition
 * holding that name and error text.
 */
using System;
using SolteLio.Annotations;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;

namespace SolteLio.Messaging.Modules.DataForms.Protocol.Validation
{
    /// <summary>
    ///     The exception that is thrown when a data object is encountered
    ///     that is not supported or is invalid,
    ///     which is not specifically communicated an <see cref="XStreamErrors.InvalidXml" />
    ///     SEE: https://tools.ietf.org/html/rfc6120#section-4.9.3.17
    /// </summary>
    public class XInvalidDataException : Exception
    {
        public XInvalidDataException()
        {
        }

        public XInvalidDataException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// FieldName and FieldError are set only by the two field constructors; the others leave
        /// both null.
        /// </summary>
        public XInvalidDataException(XDataName fieldName, string fieldError, string message)
            : base(message)
        {
            FieldName = fieldName;
            FieldError = fieldError;
        }

        public XInvalidDataException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public XInvalidDataException(XDataName fieldName, string fieldError, string message, Exception innerException)
            : base(message, innerException)
        {
            FieldName = fieldName;
            FieldError = fieldError;
        }

        [CanBeNull]
        public XDataName FieldName { get; }

        [CanBeNull]
        public string FieldError { get; }

        /// <summary>
        ///     Converts to a protocol-compliant <see cref="XStanzaError" />.
        /// </summary>
        [NotNull]
        public XStanzaError ToStanzaError()
        {
            // The field condition depends only on FieldName; FieldError may still be null and is
            // passed through as is.
            if (FieldName != null)
            {
                return XStanzaErrors.NotAcceptable
                    .WithDescription(this.GetCustomMessageOrNull())
                    .WithApplicationCondition(new XDataFieldError
                    {
                        Name = FieldName,
                        Error = FieldError
                    });
            }

            return XStanzaErrors.NotAcceptable.WithDescription(this.GetCustomMessageOrNull());
        }
    }
}
