using System.Collections.Concurrent;

namespace SolteLio.Messaging
{
	/// <summary>
	/// An <see cref="XPropertyCollection"/> that may be read and written from several threads.
	/// </summary>
	public class XConcurrentPropertyCollection : XPropertyCollection
	{
		private readonly ConcurrentDictionary<object, object> _values = new ConcurrentDictionary<object, object>();

		protected override bool TryGetValueCore(object property, out object value)
		{
			return _values.TryGetValue(property, out value);
		}

		protected override void SetValueCore(object property, object value)
		{
			_values[property] = value;
		}
	}
}
