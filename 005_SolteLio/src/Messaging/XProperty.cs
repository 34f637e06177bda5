namespace SolteLio.Messaging
{
	/// <summary>
	/// The key of one typed value in an <see cref="XPropertyCollection"/>. Keys compare by instance, so
	/// each property is declared once as a static field; the name only shows in diagnostics.
	/// </summary>
	/// <typeparam name="T">The type of the value.</typeparam>
	public sealed class XProperty<T>
	{
		public XProperty()
		{
		}

		public XProperty(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public override string ToString()
		{
			return Name ?? base.ToString();
		}
	}
}
