using System;

namespace SolteLio
{
	/// <summary>
	/// A base class which supports the Sealable pattern
	/// </summary>
	///  <remarks>
	/// See <a href="http://msdn.microsoft.com/en-us/library/ms229027.aspx">the Sealable pattern</a>.
	/// </remarks>
	[Sealable]
	public class Sealable : ISealable
	{
		/// <summary>
		/// Throws an <see cref="InvalidOperationException"/> exception of this instance is sealed
		/// </summary>
		/// <exception cref="InvalidOperationException">This instance has been sealed.</exception>
		protected void ThrowIfSealed()
		{
			// Called by derived members before a change; once sealed, an instance stays read-only
			// unless Unseal is used.
			if (_isSealed)
				throw new InvalidOperationException("This instance has been sealed.");
		}

		/// <inheritdoc />
		public virtual void Seal()
		{
			// Sealing is one-way in normal use; calling it again has no further effect.
			_isSealed = true;
		}

		/// <summary>
		/// Clears the sealed state of this instance
		/// </summary>
		/// <remarks>
		/// This method allows unit tests to unseal sealed instances. It is not intended to be used in production code.
		/// </remarks>
		protected void Unseal() => _isSealed = false;

		/// <inheritdoc />
		public bool IsSealed => _isSealed;

		/// <summary>
		/// An instance that is sealed
		/// </summary>
		public static readonly ISealable Sealed = new Sealable().AsSealed();

		/// <summary>
		/// Volatile so a seal made on one thread is seen by checks running on other threads.
		/// </summary>
		private volatile bool _isSealed;
	}
}
