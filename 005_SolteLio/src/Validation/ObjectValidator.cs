using System;
using System.Diagnostics;

namespace SolteLio.Validation
{
	/// <summary>
	/// The checks on the state of an object, reached through <c>Validate.Object</c>.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class ObjectValidator
	{
		/// <summary>
		/// Throws ObjectDisposedException naming the type of <paramref name="value"/> when it is disposed.
		/// </summary>
		public void IsNotDisposed(object value, bool isDisposed)
		{
			if (isDisposed)
				throw new ObjectDisposedException(value?.GetType().FullName);
		}
	}
}
