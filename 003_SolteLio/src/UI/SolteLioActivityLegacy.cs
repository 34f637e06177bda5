/*
 * An AppCompatActivity base that adds a UIHelper built on this activity, an IsAlive flag tied to
 * the lifecycle, activity tracking and callback-based permission requests. OnCreate resolves the
 * tracking service from the root container scope and creates the UIHelper; OnDestroy disposes it.
 * Pause and resume are logged and forwarded to the tracking service.
 */
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Runtime;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using SolteLio.Applications.Services.Android;
using SolteLio.Data;
using SolteLio.Diagnostics;
using SolteLio.Util;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;

namespace SolteLio.UI
{
    /// <summary>
    ///     Base <see cref="AppCompatActivity" /> that provides common functionality.
    /// </summary>
    public abstract class SolteLioActivityLegacy : AppCompatActivity, IBindingObject, IPermissionsActivity, SolteLio.Reactive.ComponentModel.IObservablePropertyChanged
    {
        private readonly PermissionsCallbacks _permissionsCallbacks = new PermissionsCallbacks();

        private AndroidActivityTrackingService _activityTrackingService;

        /// <summary>
        /// Becomes true in OnCreate and OnStart and false in OnStop, so it tracks whether the
        /// activity is started.
        /// </summary>
        private bool _isAlive;

        protected SolteLioActivityLegacy(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected SolteLioActivityLegacy()
        {
        }

        protected UIHelper UIHelper { get; private set; }

        /// <summary>
        /// A started activity still reports false once IsFinishing is set.
        /// </summary>
        public bool IsAlive => _isAlive && !IsFinishing;

        /// <summary>
        /// Comes from the UIHelper made in OnCreate, so reading it before OnCreate fails on a null
        /// helper.
        /// </summary>
        public IObservable<string> PropertyChanged => UIHelper.PropertyChanged;

        public AndroidX.AppCompat.Widget.Toolbar Toolbar { get; private set; }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _activityTrackingService = UIContainerScope.Root.Resolve<AndroidActivityTrackingService>();

            UIHelper = new UIHelper(this);

            _isAlive = true;
        }

        protected override void OnDestroy()
        {
            // The empty using block just disposes UIHelper before base.OnDestroy; a null helper is
            // skipped.
            using (UIHelper)
            {
            }

            base.OnDestroy();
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

        protected override void OnStart()
        {
            base.OnStart();
            _isAlive = true;
        }

        protected override void OnStop()
        {
            // Cleared before base.OnStop, so code running during the stop already sees IsAlive as
            // false.
            _isAlive = false;

            base.OnStop();
        }

        /// <summary>
        /// Toolbar is set before it becomes the support action bar.
        /// </summary>
        protected void SetToolbar(AndroidX.AppCompat.Widget.Toolbar toolbar)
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

        /// <summary>
        /// Registers the callback under a fresh code before sending the request, so the result
        /// handler can find it.
        /// </summary>
        public void RequestPermissions(string[] permissions, Action<IEnumerable<(string Permission, Permission GrantResult)>> callback)
        {
            var requestCode = _permissionsCallbacks.NextRequestCode();

            _permissionsCallbacks.OnRequestPermissions(this, permissions, requestCode, callback);

            ActivityCompat.RequestPermissions(this, permissions, requestCode);

        }

        /// <summary>
        /// Hands each result to the callback stored under its code.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum]Permission[] grantResults)
        {
            _permissionsCallbacks.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
