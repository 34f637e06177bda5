/*
 * Two activity base classes, one bound to a view model type and one without, add the same
 * services. Each resolves an activity tracking service in OnCreate and reports every pause and
 * resume to it, lets a toolbar become the support action bar, and runs permission requests through
 * a PermissionsCallbacks instance. A request takes a fresh code, stores the caller's callback
 * under it, then asks Android; the activity's result override hands the answer back by that code.
 */
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using SolteLio.AppCompat.App;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;
using SolteLio.Util;

namespace SolteLio.UI
{
    public abstract class SolteLioActivity<TViewModel> : Activity<TViewModel>, IPermissionsActivity
        where TViewModel : class, IViewModel
    {
        private readonly PermissionsCallbacks _permissionsCallbacks = new PermissionsCallbacks();

        /// <summary>
        /// Set in OnCreate; OnPause and OnResume use it, so they rely on OnCreate having run first.
        /// </summary>
        private AndroidActivityTrackingService _activityTrackingService;

        protected SolteLioActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected SolteLioActivity()
        {
        }

        public AndroidX.AppCompat.Widget.Toolbar Toolbar { get; private set; }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _activityTrackingService = Resolve<AndroidActivityTrackingService>();
        }

        protected override void OnPause()
        {
            base.OnPause();

            this.Tracer().Verbose($"OnPause: {GetType().Name}");

            // The tracker learns of a pause without the activity reference, while OnResume passes
            // this.
            _activityTrackingService.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            this.Tracer().Verbose($"OnResume: {GetType().Name}");

            _activityTrackingService.OnResume(this);
        }

        /// <summary>
        /// Stores the toolbar in Toolbar before installing it as the support action bar, so both
        /// refer to the same view.
        /// </summary>
        protected void SetToolbar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            Toolbar = toolbar;

            SetSupportActionBar(Toolbar);
        }

        public bool CheckPermission(string permission)
        {
            // True only for Permission.Granted; a denied permission gives false.
            return ContextCompat.CheckSelfPermission(this, permission) == Permission.Granted;
        }

        public bool ShouldExplainPermission(string permission)
        {
            // Wraps the platform rationale check, which reports whether the app should explain a
            // permission before asking again.
            return ActivityCompat.ShouldShowRequestPermissionRationale(this, permission);
        }

        /// <summary>
        /// The callback is registered before ActivityCompat.RequestPermissions so it is already
        /// stored when the result comes back; it receives permission and grant-result pairs.
        /// </summary>
        public void RequestPermissions(string[] permissions, Action<IEnumerable<(string Permission, Permission GrantResult)>> callback)
        {
            var requestCode = _permissionsCallbacks.NextRequestCode();

            _permissionsCallbacks.OnRequestPermissions(this, permissions, requestCode, callback);

            ActivityCompat.RequestPermissions(this, permissions, requestCode);
        }

        /// <summary>
        /// Forwards every result to the callback registry; results for codes it does not know are
        /// dropped there.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            _permissionsCallbacks.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }

    /// <summary>
    /// Same lifecycle, toolbar and permission plumbing as the generic class above, built on
    /// ActivityEx without a view model.
    /// </summary>
    public abstract class SolteLioActivity : AppCompat.App.ActivityEx, IPermissionsActivity
    {
        private readonly PermissionsCallbacks _permissionsCallbacks = new PermissionsCallbacks();

        private AndroidActivityTrackingService _activityTrackingService;

        protected SolteLioActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected SolteLioActivity()
        {
        }

        public Toolbar Toolbar { get; private set; }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            _activityTrackingService = Resolve<AndroidActivityTrackingService>();
        }

        protected override void OnPause()
        {
            base.OnPause();

            this.Tracer().Verbose($"OnPause: {GetType().Name}");

            _activityTrackingService.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            this.Tracer().Verbose($"OnResume: {GetType().Name}");

            _activityTrackingService.OnResume(this);
        }

        protected void SetToolbar(Toolbar toolbar)
        {
            Toolbar = toolbar;

            SetSupportActionBar(Toolbar);
        }

        public bool CheckPermission(string permission)
        {
            return ContextCompat.CheckSelfPermission(this, permission) == Permission.Granted;
        }

        public bool ShouldExplainPermission(string permission)
        {
            return ActivityCompat.ShouldShowRequestPermissionRationale(this, permission);
        }

        public void RequestPermissions(string[] permissions, Action<IEnumerable<(string Permission, Permission GrantResult)>> callback)
        {
            var requestCode = _permissionsCallbacks.NextRequestCode();

            _permissionsCallbacks.OnRequestPermissions(this, permissions, requestCode, callback);

            // As above, the callback is stored before the request is sent.
            ActivityCompat.RequestPermissions(this, permissions, requestCode);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum]Permission[] grantResults)
        {
            _permissionsCallbacks.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
