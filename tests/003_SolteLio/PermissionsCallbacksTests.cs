/*
 * Checks that PermissionsCallbacks hands each permission result only to the callback registered
 * under its request code, pairing names with grant results, and forgets the entry after one
 * result.
 */
namespace SolteLio.Tests.UI
{
	using System.Collections.Generic;
	using System.Linq;
	using Android.Content.PM;
	using SolteLio.UI;
	using Xunit;

	public class PermissionsCallbacksTests
	{
		[Fact]
		public void ResultReachesOnlyItsOwnRequestOnce()
		{
			var callbacks = new PermissionsCallbacks();
			var first = callbacks.NextRequestCode();
			var second = callbacks.NextRequestCode();
			List<(string Permission, Permission GrantResult)> got = null;
			var otherCalled = false;
			// Each request registers its own callback; the first collects the pairs it receives,
			// the second only records that it ran.
			callbacks.OnRequestPermissions(null, new[] { "a", "b" }, first, r => got = r.ToList());
			callbacks.OnRequestPermissions(null, new[] { "c" }, second, r => otherCalled = true);

			// Only the first code gets a result, so the second callback must stay uncalled.
			callbacks.OnRequestPermissionsResult(first, new[] { "a", "b" }, new[] { Permission.Granted, Permission.Denied });

			Assert.NotEqual(first, second);
			Assert.Equal(new[] { ("a", Permission.Granted), ("b", Permission.Denied) }, got);
			Assert.False(otherCalled);

			// The entry is gone after its result, and an unknown code is dropped.
			got = null;
			callbacks.OnRequestPermissionsResult(first, new[] { "a" }, new[] { Permission.Granted });
			callbacks.OnRequestPermissionsResult(999, new[] { "a" }, new[] { Permission.Granted });
			Assert.Null(got);
		}
	}
}
