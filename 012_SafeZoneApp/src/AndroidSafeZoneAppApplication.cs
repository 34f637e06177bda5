/*
 * Starts the Android application and wires its services to the background jobs. OnCreate sets up
 * the platform, crash reporting, tracing and the time source, logs the launched package and
 * version, builds the static service container and initializes Firebase. Services are resolved
 * later, once an activity other than the splash screen is on top or a worker calls
 * ResolveServices; the AreServicesResolved flag ensures this happens once, on the main dispatcher.
 * After resolving, it fetches the push token in the background and ties four periodic workers to
 * the sign-in service's HasSavedCredentials. Workers reach the running instance through Current.
 */
namespace SafeZoneApp
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Threading.Tasks;
	using Android.App;
	using Android.Gms.Extensions;
	using Android.Runtime;
	using SolteLio;
	using SolteLio.App;
	using SolteLio.Applications.Services;
	using SolteLio.Applications.Services.Android;
	using SolteLio.Data;
	using SolteLio.Diagnostics;
	using SolteLio.Messaging;
	using SolteLio.Reactive.ComponentModel;
	using SolteLio.RuntimeChecks;
	using SolteLio.Threading;
	using SolteLio.UI;
	using SolteLio.UI.Container;
	using Firebase;
	using Firebase.Messaging;
	using global::Android.Content.PM;
	using HuaweiVerifier;
	using SafeZoneApp.Workers;

	/******************************************************************************/
	[ Application ]
	public class AndroidSafeZoneAppApplication : ApplicationEx
	{
		/******************************************************************************/
		public AndroidSafeZoneAppApplication( IntPtr javaReference, JniHandleOwnership transfer )
			: base( javaReference, transfer )
		{
		}

		/******************************************************************************/
		public AndroidSafeZoneAppApplication()
		{
		}

		/******************************************************************************/
		public static AndroidSafeZoneAppApplication Current { get; set; }

		/******************************************************************************/
		public bool AreServicesResolved { get; private set; }

		/******************************************************************************/
		public XAccountId UserId
		{
			get
			{
				// Before resolution this returns null without touching Services, so the tracing
				// callback from ConfigureDiagnostics is safe to call from the very start of
				// OnCreate.
				if ( AreServicesResolved )
				{
					return ( Services.UserIdService.UserId );
				}

				return ( null );
			}
		}

		/******************************************************************************/
		private IDisposable _suppressNonCriticalPromptsSubscription;

		/******************************************************************************/
		public void AllowNonCriticalPrompts()
		{
			// Disposing the subscription from SuppressNonCriticalPrompts lifts the suppression,
			// and clearing the field lets a later call suppress again.
			_suppressNonCriticalPromptsSubscription?.Dispose();
			_suppressNonCriticalPromptsSubscription = null;
		}

		/******************************************************************************/
		private void ConfigureDiagnostics()
		{
			// The user id is passed as a delegate, so each trace reads the current value; it stays
			// null until ResolveServices has run.
			AndroidTracingService.EnableForRelease( "SafeZone", MessageServerService.HostName, () => UserId );
			ExceptionService.Enable();
		}

		/******************************************************************************/
		private void InitializeFirebase()
		{
			FirebaseApp.InitializeApp( this );
		}

		/******************************************************************************/
		public override void OnCreate()
		{
			Platform.Initialize();

			// NB: Configure these early, other initialization workers might log and or send crashes to appcenter.
			ConfigureAppCenter();
			ConfigureDiagnostics();
			ConfigureTimeSource();

			if ( IsHuawei )
			{
				HuaweiVerifier.HookHuaWeiVerifier( this );
			}

			// The package info is read only for the version fields in the launch log below.
			var PackageInfo = global::Android.App.Application.Context.PackageManager.GetPackageInfo( global::Android.App.Application.Context
				.PackageName, 0 );
			var ApplicationLabel = global::Android.App.Application
				.Context.PackageManager.GetApplicationLabel( global::Android.App.Application.Context.ApplicationInfo );
			var ApplicationId = global::Android.App.Application.Context.PackageName;

			// From API level 28 the 64-bit LongVersionCode is logged; on older devices the int
			// VersionCode is read instead.
			Tracer.For( this ).Information(
				$"Launched {ApplicationLabel} ({ApplicationId}) VersionCode: {( AndroidVersion.ApiLevel >= 28 ? PackageInfo.LongVersionCode : PackageInfo.VersionCode )}, VersionName: {PackageInfo.VersionName}." );

			// Current is assigned before services are created and bound, so workers and the
			// callbacks below can reach this instance.
			Current = this;

			// This only builds the container and sets the static Services instance; resolution
			// waits for ResolveServices, and the binding below needs Services to be non-null
			// already.
			CreateServices();
			InitializeFirebase();

			// A null top activity or the splash activity does not trigger resolution, so services
			// are resolved when the first later activity comes to the top; repeat calls are
			// harmless.
			Disposable.Add( Services.ActivityTrackingService.Bind( x => nameof( x.TopActivity ), x => x.TopActivity, x =>
			{
				if ( x != null && x.GetType() != typeof( SafeZoneApp.UI.SplashActivity ) )
				{
					ResolveServices();
				}
			} ) );
			base.OnCreate();
		}

		/******************************************************************************/
		public override void OnTerminate()
		{
			Tracer.For( this ).Information( "Application OnTerminate" );

			base.OnTerminate();
		}

		/******************************************************************************/
		public void ResolveServices()
		{
			// The check and resolution run together on the main dispatcher, so calls from the
			// activity binding and from workers cannot resolve twice.
			Dispatchers.Main.Invoke( () =>
			{
				if ( AreServicesResolved )
				{
					return;
				}

				Services.Resolve();

				// The flag is set only after Resolve returns, so if Resolve throws it stays false
				// and the next call tries again.
				AreServicesResolved = true;

				// The token fetch runs on a pool thread and does not hold up the rest of
				// resolution.
				SetPushToken();

				// Each subscription re-runs its start/stop method when HasSavedCredentials
				// changes, and the direct call after it applies the current value at once.
				Disposable.Add( Services.SignInService.Subscribe( x => nameof( x.HasSavedCredentials ), StartStopVersionCheckService ) );
				StartStopVersionCheckService();
				Disposable.Add( Services.SignInService.Subscribe( x => nameof( x.HasSavedCredentials ), StartStopConfigRefreshService ) );
				StartStopConfigRefreshService();
				Disposable.Add( Services.SignInService.Subscribe( x => nameof( x.HasSavedCredentials ), StartStopSoftwarePublishingService ) );
				StartStopSoftwarePublishingService();
				Disposable.Add( Services.SignInService.Subscribe( x => nameof( x.HasSavedCredentials ), StartStopRegisterPushTokenService ) );
				StartStopRegisterPushTokenService();
			} );
		}

		/******************************************************************************/
		private void SetPushToken()
		{
			Task.Run( async () =>
			{
				try
				{
					// The Firebase task yields a Java string, cast through Java.Lang.Object to a
					// .NET string; on failure the error is logged and PushService.Token is left as
					// it was.
					Services.PushService.Token = ( string ) ( Java.Lang.Object ) await FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.String>();
				}
				catch ( Exception e )
				{
					Tracer.For( this ).With( e ).Error( "Failed to set firebase token." );
				}
			} );
		}

		/******************************************************************************/
		public void SuppressNonCriticalPrompts()
		{
			// Only the first call subscribes, so repeated calls keep one subscription and a single
			// AllowNonCriticalPrompts call lifts it.
			if ( _suppressNonCriticalPromptsSubscription == null )
			{
				_suppressNonCriticalPromptsSubscription = Services.UISuppressionService.SuppressNonCriticalPrompts();
			}
		}

		/******************************************************************************/
		private static readonly AndroidMessageServerService MessageServerService = new AndroidMessageServerService();

		/******************************************************************************/
		private static void ConfigureAppCenter()
		{
			AppCenterService.Start( "SafeZoneApp-Android", "APP_CENTER_APP_SECRET" );
		}

		/******************************************************************************/
		private static void ConfigureTimeSource()
		{
			TimeService.Enable();
		}

		/******************************************************************************/
		private static void CreateServices()
		{
			var Container = new UIContainer();
			// The static services use the same message server host name as tracing, and the same
			// container becomes the root UI container scope.
			AndroidSafeZoneAppStaticServices.Current = new AndroidSafeZoneAppStaticServices( Container, MessageServerService.HostName );
			UIContainerScope.Root = Container;
		}

		/******************************************************************************/
		private static AndroidSafeZoneAppStaticServices Services => AndroidSafeZoneAppStaticServices.Current;

		/******************************************************************************/
		private static void StartStopVersionCheckService()
		{
			// Saved credentials schedule the worker; their absence cancels it. This keeps the job
			// tied to the signed-in state. The three methods below follow the same pattern for
			// their own workers.
			if ( Services.SignInService.HasSavedCredentials )
			{
				SafeZoneAppVersionCheckWorker.Schedule();
			}
			else
			{
				SafeZoneAppVersionCheckWorker.Cancel();
			}
		}

		/******************************************************************************/
		private static void StartStopConfigRefreshService()
		{
			if ( Services.SignInService.HasSavedCredentials )
			{
				SafeZoneAppConfigRefreshWorker.Schedule();
			}
			else
			{
				SafeZoneAppConfigRefreshWorker.Cancel();
			}
		}

		/******************************************************************************/
		private static void StartStopSoftwarePublishingService()
		{
			if ( Services.SignInService.HasSavedCredentials )
			{
				SafeZoneAppSoftwarePublishingWorker.Schedule();
			}
			else
			{
				SafeZoneAppSoftwarePublishingWorker.Cancel();
			}
		}

		/******************************************************************************/
		private static void StartStopRegisterPushTokenService()
		{
			if ( Services.SignInService.HasSavedCredentials )
			{
				SafeZoneAppRegisterPushTokenWorker.Schedule();
			}
			else
			{
				SafeZoneAppRegisterPushTokenWorker.Cancel();
			}
		}
	}
}
