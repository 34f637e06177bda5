using System;

namespace SolteLio.Messaging
{
	/// <summary>
	/// The exception thrown when a string is not a valid <see cref="XId"/>.
	/// </summary>
	public class XIdFormatException : FormatException
	{
		public XIdFormatException(string message)
			: base(message)
		{
		}

		public XIdFormatException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
