/*
 * Checks that BundleViewModelState round-trips values through an Android Bundle and removes a key
 * when given null.
 */
namespace SolteLio.Tests.UI
{
	using System;
	using Android.OS;
	using SolteLio.UI;
	using Xunit;

	public class BundleViewModelStateTests
	{
		[Fact]
		public void ValuesRoundTripAndNullRemovesTheKey()
		{
			var bundle = new Bundle();
			var state = new BundleViewModelState(bundle);
			var when = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(2));

			state.Set("when", when);
			state.Set("count", (int?)3);

			Assert.True(state.TryGet("when", out DateTimeOffset readWhen));
			Assert.Equal(when, readWhen);
			// DateTimeOffset equality compares only the instant, so the +2 h offset is checked on
			// its own.
			Assert.Equal(when.Offset, readWhen.Offset);
			Assert.True(state.TryGet("count", out int count) && count == 3);

			state.Set("count", (int?)null);
			Assert.False(bundle.ContainsKey("count"));
			Assert.False(state.TryGet("count", out int _));
		}
	}
}
