/*
 * Describes an object used in data binding that reports whether it is still alive.
 */
namespace SolteLio.Data
{
	public interface IBindingObject
	{
		#region Properties
		bool IsAlive { get; }
		#endregion
	}
}
