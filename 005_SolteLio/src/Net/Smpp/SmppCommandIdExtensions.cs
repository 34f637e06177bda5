using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    public static class SmppCommandIdExtensions
    {
        /// <summary>
        /// The high bit of the 32-bit command id. It is set on response ids and clear on request
        /// ids.
        /// </summary>
        private const long ResponseBit = 0x80000000L;

        /// <summary>
        /// Returns <c>true</c> if the command id is a bind request for any bind
        /// mode, otherwise <c>false</c>.
        /// </summary>
        /// <param name="value">This <see cref="SmppCommandId"/>;</param>
        public static bool IsBindRequest(this SmppCommandId value)
        {
            return value == SmppCommandId.BindReceiverRequest
                || value == SmppCommandId.BindTransmitterRequest
                || value == SmppCommandId.BindTransceiverRequest;
        }

        /// <summary>
        /// Returns <c>true</c> if the command id is a bind response for any
        /// bind mode, otherwise <c>false</c>.
        /// </summary>
        /// <param name="value">This <see cref="SmppCommandId"/>;</param>
        public static bool IsBindResponse(this SmppCommandId value)
        {
            return value == SmppCommandId.BindReceiverResponse
                || value == SmppCommandId.BindTransmitterResponse
                || value == SmppCommandId.BindTransceiverResponse;
        }

        /// <summary>
        /// Returns <c>true</c> if the command id is a request, otherwise
        /// <c>false</c>.
        /// </summary>
        /// <param name="value">This <see cref="SmppCommandId"/>;</param>
        public static bool IsRequest(this SmppCommandId value)
        {
            // Responses are excluded first. Only non-response ids reach the list of
            // server-originated commands below.
            if (IsResponse(value))
                return false;

            // These aren't responses, but they are sent from the server and so we consider them the same.
            if (value == SmppCommandId.OutBind || value == SmppCommandId.AlertNotification || value == SmppCommandId.GenericAcknowledge)
                return false;

            return true;
        }

        /// <summary>
        /// Returns <c>true</c> if the command id is a response, otherwise
        /// <c>false</c>.
        /// </summary>
        /// <param name="value">This <see cref="SmppCommandId"/>.</param>
        public static bool IsResponse(this SmppCommandId value)
        {
            // This and ToResponse use GenericAcknowledge as the response-bit mask. It must match
            // ResponseBit so they agree with IsResponseFor.
            return (value & SmppCommandId.GenericAcknowledge) != 0;
        }

        /// <summary>
        /// Returns <c>true</c> if this command id is a response for the given
        /// request id, otherwise <c>false</c>.
        /// </summary>
        /// <param name="value">This <see cref="SmppCommandId"/>.</param>
        /// <param name="requestId">The <see cref="SmppCommandId"/> request.</param>
        public static bool IsResponseFor(this SmppCommandId value, SmppCommandId requestId)
        {
            if (!requestId.IsRequest())
                throw new System.ArgumentException("value must be a request", nameof(value));

            // Only the response bit is cleared. A request id equal to requestId therefore also
            // returns true.
            return (value & ~(SmppCommandId)ResponseBit) == requestId;
        }

        /// <summary>
        /// Converts this bind <see cref="SmppCommandId"/> (request or response)
        /// into an <see cref="SmppBindMode"/>.
        /// </summary>
        /// <param name="value">This <see cref="SmppCommandId"/>.</param>
        public static SmppBindMode ToBindMode(this SmppCommandId value)
        {
            // The request and response of one bind mode map to the same mode. Any other id throws.
            switch (value)
            {
                case SmppCommandId.BindReceiverRequest:
                case SmppCommandId.BindReceiverResponse:
                    return SmppBindMode.Receiver;
                case SmppCommandId.BindTransceiverRequest:
                case SmppCommandId.BindTransceiverResponse:
                    return SmppBindMode.Transceiver;
                case SmppCommandId.BindTransmitterRequest:
                case SmppCommandId.BindTransmitterResponse:
                    return SmppBindMode.Transmitter;
            }

            throw new System.ArgumentException($"{nameof(value)} cannot be converted to an {nameof(SmppBindMode)}", nameof(value));
        }

        /// <summary>
        /// Converts this request <see cref="SmppCommandId"/> into its response
        /// version.
        /// </summary>
        /// <param name="value">This <see cref="SmppCommandId"/>.</param>
        public static SmppCommandId ToResponse(this SmppCommandId value)
        {
            // Only requests have a response form. Server-originated ids such as OutBind are
            // rejected too.
            if (!value.IsRequest())
                throw new System.ArgumentException("value must be a request", nameof(value));

            return value | SmppCommandId.GenericAcknowledge;
        }
    }
}
