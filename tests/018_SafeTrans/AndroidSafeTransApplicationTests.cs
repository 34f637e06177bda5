namespace SafeTrans.Tests
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Threading;
	using Android.OS;
	using Android.Runtime;
	using SafeTrans;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class AndroidSafeTransApplicationTests
	{
		[Fact]
		public void TheApplicationStartsAndResolvesWhatItRegisters()
		{
			// As Android does: the [Application] class is created and OnCreate runs on the main thread.
			var application = new AndroidSafeTransApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			ExceptionDispatchInfo failure = null;
			using (var done = new ManualResetEventSlim())
			{
				new Handler(Looper.MainLooper).Post(() =>
				{
					try { application.OnCreate(); }
					catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
					finally { done.Set(); }
				});
				Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "OnCreate did not finish");
			}
			failure?.Throw();

			Assert.True(application.AreServicesResolved);
			var services = AndroidSafeTransStaticServices.Current;
			foreach (var property in typeof(AndroidSafeTransStaticServices).GetProperties())
			{
				Assert.NotNull(property.GetValue(services));
			}
		}
	}
}
