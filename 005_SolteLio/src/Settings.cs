using JetBrains.Annotations;

namespace SolteLio
{
	/// <summary>
	/// Represents an immutable settings object that supports sealing
	/// </summary>
	public abstract class Settings : Sealable
	{
	}
}
