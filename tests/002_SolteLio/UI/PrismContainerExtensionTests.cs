namespace SolteLio.Tests.UI
{
	using System;
	using SolteLio.UI.Container;
	using Xunit;

	public class PrismContainerExtensionTests
	{
		[Fact]
		public void ANewScopeDisposesThePreviousOne()
		{
			using var container = new Container();
			var extension = container.AsContainerExtension();
			extension.RegisterScoped(typeof(Tracked), typeof(Tracked));

			var first = (Tracked)extension.CreateScope().Resolve(typeof(Tracked));
			var second = (Tracked)extension.CreateScope().Resolve(typeof(Tracked));

			Assert.True(first.Disposed);
			Assert.False(second.Disposed);
		}

		public class Tracked : IDisposable
		{
			public bool Disposed { get; private set; }

			public void Dispose() => Disposed = true;
		}
	}
}
