/*
 * MAUI activity that implements IPermissionsActivity. Permission checks and rationale queries use
 * the AndroidX compat helpers. Each request is tied to its callback in PermissionsCallbacks
 * through a fresh request code, and the system result is routed back there.
 */
using Android.Content;
using Android.Content.PM;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using SolteLio.UI;
using Microsoft.Maui;

namespace SolteLio.Maui;

public class SolteLioMauiAppCompatActivity : MauiAppCompatActivity, IPermissionsActivity
{
    private readonly PermissionsCallbacks _permissionsCallbacks = new();

    public bool CheckPermission(string permissionName)
    {
        return ContextCompat.CheckSelfPermission(this, permissionName) == Permission.Granted;
    }

    public bool ShouldExplainPermission(string permissionName)
    {
        return ActivityCompat.ShouldShowRequestPermissionRationale(this, permissionName);
    }

    public void RequestPermissions(string[] permissionNames, Action<IEnumerable<(string Permission, Permission GrantResult)>> callback)
    {
        // The callback is registered under this code before the system request starts, so the
        // result that comes back to OnRequestPermissionsResult with the same code can find it.
        var requestCode = _permissionsCallbacks.NextRequestCode();
        _permissionsCallbacks.OnRequestPermissions(this, permissionNames, requestCode, callback);
        ActivityCompat.RequestPermissions(this, permissionNames, requestCode);
    }

    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
    {
        // The base implementation is not called; results go only to the registered callbacks.
        _permissionsCallbacks.OnRequestPermissionsResult(requestCode, permissions, grantResults);
    }
}
