using System;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Marks a class as a fragment kind: a typed view over one XML element of the protocol.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class FragmentAttribute : Attribute
	{
		/// <summary>
		/// Whether the element always carries content (a value element with text, for example), so an
		/// empty one is not a valid instance of the kind.
		/// </summary>
		public bool NotEmpty { get; set; }
	}
}
