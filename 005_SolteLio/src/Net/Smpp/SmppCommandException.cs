/*
 * Exception that carries an SMPP command status alongside the usual message. The status survives
 * .NET binary serialization because GetObjectData stores it as an int under the "CommandStatus"
 * key and the serialization constructor reads it back.
 */
using System;
using System.Runtime.Serialization;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    [Serializable]
    public class SmppCommandException : Exception
    {
        public SmppCommandException(SmppCommandStatus status)
        {
            CommandStatus = status;
        }

        public SmppCommandException(SmppCommandStatus status, string message)
            : base(message)
        {
            CommandStatus = status;
        }

        public SmppCommandException(SmppCommandStatus status, string message, Exception innerException)
            : base(message, innerException)
        {
            CommandStatus = status;
        }

        protected SmppCommandException([NotNull] SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            CommandStatus = (SmppCommandStatus)info.GetInt32("CommandStatus");
        }

        public SmppCommandStatus CommandStatus { get; }

        public override string Message
        {
            // Appends the status on its own line, so the message "Bind failed" is followed by a
            // new line holding the status enum's name in square brackets.
            get { return base.Message + Environment.NewLine + "[" + CommandStatus + "]"; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("CommandStatus", (int)CommandStatus);
        }
    }
}
