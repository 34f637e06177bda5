namespace SolteLio.Tests.Collections
{
	using System.Collections.Generic;
	using SolteLio.Collections.Generic;
	using Xunit;

	public class InvertedNullableComparerTests
	{
		[Fact]
		public void NullsSortAfterValues()
		{
			var list = new List<string> { null, "b", null, "a" };
			list.Sort(InvertedNullableComparer<string>.Default);
			Assert.Equal(new[] { "a", "b", null, null }, list);
		}
	}
}
