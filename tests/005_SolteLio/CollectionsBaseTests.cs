namespace SolteLio.Tests.Collections
{
	using System.Linq;
	using System.Threading.Tasks;
	using SolteLio.Collections.Generic;
	using SolteLio.Threading.Tasks;
	using Xunit;

	public class CollectionsBaseTests
	{
		[Fact]
		public async Task TakeCarriesTheRemainingCountInTheTokenAcrossPages()
		{
			var pageable = Pageable.Page(Enumerable.Range(0, 10)).Take(4);

			var first = await pageable.GetNextPageAsync(null, 3, AsyncOptions.None);
			Assert.Equal(new[] { 0, 1, 2 }, first.Items);
			Assert.Equal(("1", "3"), ContinuationTokens.Split(first.ContinuationToken));

			var second = await pageable.GetNextPageAsync(first.ContinuationToken, 3, AsyncOptions.None);
			Assert.Equal(new[] { 3 }, second.Items);
			Assert.Null(second.ContinuationToken);
		}

		[Fact]
		public void SplitKeepsANestedTokenWhole()
		{
			var token = ContinuationTokens.Join("3", ContinuationTokens.Join("1", "2"));

			Assert.Equal(("3", ContinuationTokens.Join("1", "2")), ContinuationTokens.Split(token));
		}
	}
}
