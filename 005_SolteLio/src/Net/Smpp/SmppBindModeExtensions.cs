namespace SolteLio.Net.Smpp
{
    public static class SmppBindModeExtensions
    {
        /// <summary>
        /// The bind request command of the mode; the reverse of SmppCommandIdExtensions.ToBindMode.
        /// </summary>
        public static SmppCommandId ToRequestId(this SmppBindMode value)
        {
            switch (value)
            {
                case SmppBindMode.Receiver:
                    return SmppCommandId.BindReceiverRequest;
                case SmppBindMode.Transceiver:
                    return SmppCommandId.BindTransceiverRequest;
                case SmppBindMode.Transmitter:
                    return SmppCommandId.BindTransmitterRequest;
            }

            throw new System.ArgumentException($"{nameof(value)} is not a valid {nameof(SmppBindMode)}", nameof(value));
        }

        /// <summary>
        /// The bind response command of the mode.
        /// </summary>
        public static SmppCommandId ToResponseId(this SmppBindMode value)
        {
            return value.ToRequestId().ToResponse();
        }
    }
}
