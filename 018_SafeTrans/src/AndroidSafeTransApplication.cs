/*
 * Starts the Android application. On process creation it initializes the platform, tracing,
 * exception capture and the time service, and logs the package name and version. It then builds
 * the UI container and the service holder, and resolves the services. Startup order matters:
 * resolution and every StartStop method read the holder that CreateServices publishes. After
 * resolution, four background workers are scheduled or cancelled from sign-in state, and the
 * watchdog also from the config's in-service flag. Property subscriptions keep the workers in
 * step, and one held token controls non-critical prompts.
 */
using Android.App;
using Android.Content.PM;
using SolteLio.App;
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading;
using SolteLio.UI;
using SolteLio.UI.Container;
using System;
using System.Diagnostics.CodeAnalysis;
using SafeTrans.AndroidServices;
using SafeTrans.UI.Main;
using SafeTrans.Workers;
using SolteLio.Applications.SafeTrans.Services;
using SolteLio.Applications.SafeTrans.Services.Android;

namespace SafeTrans
{
    [Application]
    public class AndroidSafeTransApplication : ApplicationEx
    {
        /// <summary>
        /// The static initializer runs before the class is first used, so HostName is ready for
        /// both ConfigureDiagnostics and CreateServices.
        /// </summary>
        private readonly static AndroidMessageServerService MessageServerService = new AndroidMessageServerService();

        /// <summary>
        /// Token from the suppression service; null means prompts are allowed.
        /// </summary>
        private IDisposable _suppressNonCriticalPromptsSubscription;

        public static AndroidSafeTransApplication Current { get; set; }

        private static void ConfigureAppCenter()
        {
        }

        private static void ConfigureTimeSource()
        {
            TimeService.Enable();
        }

        private static void CreateServices()
        {
            var container = new UIContainer();

            // The holder's constructor registers every service into the container, so services are
            // registered, though not yet resolved, once this assignment completes.
            AndroidSafeTransStaticServices.Current = new AndroidSafeTransStaticServices(container, MessageServerService.HostName);
            UIContainerScope.Root = container;
        }

        /// <summary>
        /// Null until CreateServices runs, and each StartStop method reads it.
        /// </summary>
        private static AndroidSafeTransStaticServices Services => AndroidSafeTransStaticServices.Current;

        private static void StartStopVersionCheckService()
        {
            // Each property change re-enters here, so saving or clearing credentials schedules or
            // cancels the worker.
            if (Services.SignInService.HasSavedCredentials)
            {
                SafeTransVersionCheckWorker.Schedule();
            }
            else
            {
                SafeTransVersionCheckWorker.Cancel();
            }
        }


        private static void StartStopWatchdogService()
        {
            // Both conditions are needed, and either one turning false cancels the watchdog.
            if (Services.SignInService.HasSavedCredentials && Services.ConfigService.IsInService)
            {
                SafeTransWatchDogWorker.Schedule();
            }
            else
            {
                SafeTransWatchDogWorker.Cancel();
            }
        }

        private static void StartStopConfigRefreshService()
        {
            if (Services.SignInService.HasSavedCredentials)
            {
                SafeTransConfigRefreshWorker.Schedule();
            }
            else
            {
                SafeTransConfigRefreshWorker.Cancel();
            }
        }

        private static void StartStopSoftwarePublishingService()
        {
            if (Services.SignInService.HasSavedCredentials)
            {
                SafeTransSoftwarePublishingWorker.Schedule();
            }
            else
            {
                SafeTransSoftwarePublishingWorker.Cancel();
            }
        }


        public AndroidSafeTransApplication(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Set only after Services.Resolve returns without throwing.
        /// </summary>
        public bool AreServicesResolved { get; private set; }

        public XAccountId UserId
        {
            get
            {
                // Returns null until resolution, which matters because the tracing callback from
                // ConfigureDiagnostics can run before then.
                return AreServicesResolved ? Services.UserIdService.UserId : null;
            }
        }

        public void AllowNonCriticalPrompts()
        {
            // When nothing is held, the null-conditional call does nothing.
            _suppressNonCriticalPromptsSubscription?.Dispose();
            _suppressNonCriticalPromptsSubscription = null;
        }

        private void ConfigureDiagnostics()
        {
            // UserId is passed as a delegate, so each trace reads the current user, which is null
            // before services resolve.
            AndroidTracingService.EnableForRelease("SafeTrans", MessageServerService.HostName, () => UserId);
            ExceptionService.Enable();
        }

        public override void OnCreate()
        {
            SolteLio.Platform.Initialize();
            ConfigureAppCenter();
            ConfigureDiagnostics();
            ConfigureTimeSource();

            if (IsHuawei)
            {
                HuaweiVerifier.HuaweiVerifier.HookHuaWeiVerifier(this);
            }

            var packageInfo = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);
            var appName = Application.Context.PackageManager.GetApplicationLabel(Application.Context.ApplicationInfo);
            var packageName = Application.Context.PackageName;

            // From API level 28 the long version code is read; older levels use the int
            // VersionCode.
            this.Tracer().Information($"Launched {appName} ({packageName}) VersionCode: {(SolteLio.AndroidVersion.ApiLevel >= 28 ? packageInfo.LongVersionCode : packageInfo.VersionCode)}, VersionName: {packageInfo.VersionName}.");

            Current = this;

            // Creation must come first because resolution reads the holder that creation
            // publishes.
            CreateServices();
            ResolveServices();
            base.OnCreate();
        }

        public override void OnTerminate()
        {
            this.Tracer().Information("Application OnTerminate");

            base.OnTerminate();
        }
        public void ResolveServices()
        {
            // The flag check makes later calls return without resolving or subscribing again.
            Dispatchers.Main.Invoke(() =>
            {
                if (AreServicesResolved)
                {
                    return;
                }

                // If this throws, the flag stays false and no workers are subscribed or started.
                Services.Resolve();
                AreServicesResolved = true;

                // The watchdog subscribes to both properties because its condition reads both.
                Disposable.Add
                (
                    Services.SignInService.Subscribe(x => nameof(x.HasSavedCredentials), StartStopWatchdogService),
                    Services.ConfigService.Subscribe(x => nameof(x.IsInService), StartStopWatchdogService)
                );

                // Each initial call sets the worker to match the current state without waiting for
                // a property change.
                StartStopWatchdogService();

                Disposable.Add
                (
                    Services.SignInService.Subscribe(x => nameof(x.HasSavedCredentials), StartStopVersionCheckService)
                );

                StartStopVersionCheckService();

                Disposable.Add
                (
                    Services.SignInService.Subscribe(x => nameof(x.HasSavedCredentials), StartStopConfigRefreshService)
                );

                StartStopConfigRefreshService();

                Disposable.Add
                (
                    Services.SignInService.Subscribe(x => nameof(x.HasSavedCredentials), StartStopSoftwarePublishingService)
                );

                StartStopSoftwarePublishingService();
            });
        }

        public void SuppressNonCriticalPrompts()
        {
            // An existing token is kept, so repeated calls request suppression once until
            // AllowNonCriticalPrompts clears it.
            _suppressNonCriticalPromptsSubscription =
                _suppressNonCriticalPromptsSubscription
                ?? Services.UISuppressionService.SuppressNonCriticalPrompts();
        }
    }
}
