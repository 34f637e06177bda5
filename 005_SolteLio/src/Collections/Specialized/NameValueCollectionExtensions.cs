/*
 * TryGet succeeds only when Get returns non-null, so a missing name reads as false.
 */
using System.Collections.Specialized;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Specialized
{
	public static class NameValueCollectionExtensions
	{
		#region Methods

		public static bool TryGet([NotNull]this NameValueCollection collection, string name, out string? value)
		{
			Validate.Argument.IsNotNull(nameof(collection), collection);

			value = collection.Get(name);

			return value != null;
		}
		#endregion
	}
}
