using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The push diagnostics of the shared service on Android (nothing platform-specific is added).
	/// </summary>
	public class AndroidPushDiagnosticsService : PushDiagnosticsService
	{
		[Preserve]
		public AndroidPushDiagnosticsService([NotNull] PushDiagnosticsServiceSettings settings)
			: base(settings)
		{ }
	}
}
