namespace SolteLio.Tests.UI
{
	using System;
	using Prism.Ioc;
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

		[Fact]
		public void APlainRegistrationResolvesANewInstanceEachTime()
		{
			using var container = new Container();
			IContainerRegistry registry = container.AsContainerExtension();
			registry.Register(typeof(Tracked), typeof(Tracked));
			var extension = (IContainerProvider)registry;

			Assert.NotSame(extension.Resolve(typeof(Tracked)), extension.Resolve(typeof(Tracked)));
		}

		public class Tracked : IDisposable
		{
			public bool Disposed { get; private set; }

			public void Dispose() => Disposed = true;
		}
	}
}
