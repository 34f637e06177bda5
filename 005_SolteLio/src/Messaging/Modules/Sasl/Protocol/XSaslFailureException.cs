using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslFailureException : Exception
	{
		/// <summary>
		/// The failure is stored sealed, so the exception holds a fixed snapshot.
		/// </summary>
		public XSaslFailureException([NotNull] XSaslFailure failure) : base() => SaslFailure = failure.AsSealed();

		public XSaslFailureException([NotNull] XSaslFailure failure, Boolean isRemote) : base() { SaslFailure = failure.AsSealed(); IsRemote = isRemote; }

		public XSaslFailureException([NotNull] XSaslFailure failure, String message) : base(message) => SaslFailure = failure.AsSealed();

		public XSaslFailureException([NotNull] XSaslFailure failure, String message, Exception innerException) : base(message, innerException) => SaslFailure = failure.AsSealed();

		#region [====== IsRemote ======]

		/// <summary>
		/// true if this exception is generated on the current machine by an error that was returned by a remote machine; otherwise, false.
		/// </summary>
		public Boolean IsRemote { get; }

		#endregion
		#region [====== Message ======]

		/// <summary>
		/// The failure element is added to the message on a new line, so logs show the condition.
		/// </summary>
		public override string Message => base.Message + Environment.NewLine + SaslFailure;

		#endregion
		#region [====== SaslFailure ======]

		public XSaslFailure SaslFailure { get; }

		#endregion
	}
}
