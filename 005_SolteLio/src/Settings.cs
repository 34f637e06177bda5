using JetBrains.Annotations;

namespace SolteLio
{
	/// <summary>
	/// Represents an immutable settings object that supports sealing
	/// </summary>
	public abstract class Settings : Sealable
	{
		/// <summary>
		/// Stores a property's new value; a sealed instance refuses the change.
		/// </summary>
		protected void Set<T>(ref T member, T value)
		{
			ThrowIfSealed();
			member = value;
		}
	}
}
