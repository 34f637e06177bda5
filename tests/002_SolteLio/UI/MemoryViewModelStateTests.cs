namespace SolteLio.Tests.UI
{
	using SolteLio.UI;
	using Xunit;

	public class MemoryViewModelStateTests
	{
		[Fact]
		public void ANameHoldsOneValueReadOnlyAsItsOwnType()
		{
			var state = new MemoryViewModelState();
			state.Set("page", 3);
			Assert.True(state.TryGet("page", out int page));
			Assert.Equal(3, page);
			Assert.False(state.TryGet("page", out long _));

			state.Set("page", "three");
			Assert.False(state.TryGet("page", out int _));

			state.Set("page", (int?)null);
			Assert.False(state.TryGet("page", out int _));
		}
	}
}
