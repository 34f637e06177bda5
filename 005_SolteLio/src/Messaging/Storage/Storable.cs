/*
 * Lets a stored object be marked sealed once; the sealed state is kept out of JSON.
 */
using Newtonsoft.Json;

namespace SolteLio.Messaging.Storage
{
	public class Storable : IXStorable, ISealable
	{
		private volatile bool _isSealed;

		[JsonIgnore]
		bool ISealable.IsSealed => _isSealed;

		public void Seal()
		{
			_isSealed = true;
		}
	}
}
