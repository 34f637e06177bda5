namespace SolteLio.Messaging.Storage
{
	/// <summary>
	/// Marks objects that a cache or store may keep.
	/// </summary>
	public interface IXStorable
	{
	}
}
