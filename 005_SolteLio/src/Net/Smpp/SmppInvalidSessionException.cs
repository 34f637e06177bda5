/*
 * Plain serializable exception that adds no data of its own; it passes the message and inner
 * exception straight to Exception.
 */
using System;

namespace SolteLio.Net.Smpp
{
    [Serializable]
    public class SmppInvalidSessionException : Exception
    {
        public SmppInvalidSessionException(string message)
            : base(message)
        {
        }

        public SmppInvalidSessionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
