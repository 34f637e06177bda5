/*
 * Lets shared code check, explain and request Android runtime permissions through this activity.
 * Each request takes a new request code and registers its callback under that code in the
 * PermissionsCallbacks instance. The system's result is then passed back to the same instance with
 * that code.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text.Style;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;

using SolteLio;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

using Prism;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace SolteLio.Forms
{
	public class SolteLioFormsAppCompatActivity : FormsAppCompatActivity, IPermissionsActivity
	{
		private readonly PermissionsCallbacks _permissionsCallbacks = new PermissionsCallbacks();

		#region IPermissionsActivity Methods

		public bool CheckPermission(string permission)
		{
			return ContextCompat.CheckSelfPermission(this, permission) == Permission.Granted;
		}

		public bool ShouldExplainPermission(string permission)
		{
			// True when the user has declined the permission before without choosing not to be
			// asked again.
			return ActivityCompat.ShouldShowRequestPermissionRationale(this, permission);
		}

		public void RequestPermissions(string[] permissions, Action<IEnumerable<(string Permission, Permission GrantResult)>> callback)
		{
			// The callback is registered before the system request, so the result for this code
			// can be matched to it.
			var requestCode = _permissionsCallbacks.NextRequestCode();
			_permissionsCallbacks.OnRequestPermissions(this, permissions, requestCode, callback);
			ActivityCompat.RequestPermissions(this, permissions, requestCode);
		}

		#endregion

		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			_permissionsCallbacks.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}
	}
}
