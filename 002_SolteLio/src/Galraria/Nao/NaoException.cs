/*
 * Defines an exception that carries a numeric NAO error code next to its message. Every
 * constructor stores the code, and the Message property adds that code to the base text.
 */
using SolteLio.Threading.Tasks;
using System;

namespace SolteLio.Galraria.Nao
{
    [CancelAsync]
    public class NaoException : Exception
    {
        /// <summary>
        /// The code goes on its own line after the base message: message "Timeout" with code 42
        /// gives "Timeout", a newline, then "[42]".
        /// </summary>
        public override string Message => base.Message + Environment.NewLine + "[" + NaoErrorCode + "]";

        public int NaoErrorCode { get; }

        public NaoException(int naoErrorCode) : base()
        {
            NaoErrorCode = naoErrorCode;
        }

        public NaoException(int naoErrorCode, string message) : base(message)
        {
            NaoErrorCode = naoErrorCode;
        }

        public NaoException(int naoErrorCode, string message, Exception innerException) : base(message, innerException)
        {
            NaoErrorCode = naoErrorCode;
        }
    }
}
