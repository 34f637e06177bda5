namespace SolteLio.Diagnostics
{
	/// <summary>
	/// The trace categories of this part, as <c>[Trace(Categories.Area.Kind)]</c> names them.
	/// </summary>
	public static class Categories
	{
		public static class Nao
		{
			public const string Model = "Nao.Model";
		}
	}
}
