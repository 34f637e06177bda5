namespace SolteLio.Applications.Services.Android.Events
{
	/// <summary>
	/// Raised when a permission the app holds has been granted or revoked.
	/// </summary>
	public sealed class PermissionChanged
	{
	}
}
