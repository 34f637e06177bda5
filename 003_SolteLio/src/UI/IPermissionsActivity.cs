namespace SolteLio.UI;

using System;
using System.Collections.Generic;
using Android.Content.PM;

/// <summary>
/// Represents the host container for Android dynamic permissions.
/// </summary>
public interface IPermissionsActivity
{
    /// <summary>
    /// Checks a given Android system permission.
    /// </summary>
    /// <param name="permission">
    /// The permission to check.
    /// </param>
    /// <returns>
    /// <c>true</c> if the permission can be granted, otherwise <c>false</c>.
    /// </returns>
    bool CheckPermission(string permission);

    /// <summary>
    /// Determine whether you should show UI with rationale for requesting a permission.
    /// </summary>
    /// <returns>
    /// <c>true</c> if you should show  rationale, otherwise <c>false</c>.
    /// </returns>
    bool ShouldExplainPermission(string permission);

    /// <summary>
    /// Requests specified Android permission. If the permission has been promptly
    /// granted or denied, the callback is called immediately. Else the permission
    /// will be requested to the user.
    /// </summary>
    /// <param name="permissions">
    /// The permissions to request.
    /// </param>
    /// <param name="callback">
    /// This callback will be called on the main thread
    /// once the request has been fulfilled.
    /// </param>
    void RequestPermissions(string[] permissions, Action<IEnumerable<(string Permission, Permission GrantResult)>> callback);
}
