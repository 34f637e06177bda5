namespace SolteLio.Messaging
{
	/// <summary>
	/// Base for the settings of clients, connectors and streams. The object that takes a settings
	/// instance seals it, so the values it started with stay the values it runs with.
	/// </summary>
	public abstract class XSettings : ISealable
	{
		/// <summary>
		/// Volatile, so a seal done on one thread is seen by readers on others.
		/// </summary>
		private volatile bool _isSealed;

		public bool IsSealed => _isSealed;

		public void Seal()
		{
			_isSealed = true;
		}
	}
}
