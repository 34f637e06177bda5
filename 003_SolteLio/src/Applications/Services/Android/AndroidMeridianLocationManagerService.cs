/*
 * Android version of the Meridian location manager service. It is available only from API level
 * 26. It configures the Meridian SDK with the account and a regional API base URI, and supplies
 * Android manager and provider types through the base factory hooks.
 */
using System;
using SolteLio.Selnora.Meridian;
using SolteLio.Diagnostics;

using Android.Net;
using Android.OS;
using Android.App;
using Selnora.Meridian;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidMeridianLocationManagerService : MeridianLocationManagerService
	{
		[Preserve]
		public AndroidMeridianLocationManagerService(
			[NotNull] MeridianLocationManagerServiceSettings settings)
			: base(settings)
		{ }

		protected override bool IsAvailable
		{
			// The API-level test runs first, so base availability is never checked on older
			// devices.
			get { return AndroidVersion.ApiLevel >= 26 && base.IsAvailable; }
		}

		protected override void ConfigureMeridian(string accountId, bool useAnalytics, string endpoint)
		{
			global::Selnora.Meridian.Meridian.Configure(Application.Context, accountId);

			var baseUrl = BaseUrlForEndpoint(endpoint);

			// If parsing gives null, the SDK keeps its existing base URI, which is then logged
			// below.
			var baseUri = global::Android.Net.Uri.Parse(baseUrl);
			if (baseUri != null)
			{
				global::Selnora.Meridian.Meridian.Shared.APIBaseUri = baseUri;
			}
			else
			{
				Tracer.For(this).Error($"Meridian SDK: Invalid URI '${baseUrl}' - using defaults");
			}

			var apiBaseUri = global::Selnora.Meridian.Meridian.Shared.APIBaseUri.ToString();
			Tracer.For(this).Verbose($"Meridian SDK VersionName:{(global::Selnora.Meridian.Meridian.VersionName)}; ApiVersion:{(global::Selnora.Meridian.Meridian.ApiVersion)}; MeridianBaseUri:{apiBaseUri}.");

		}

		private static string BaseUrlForEndpoint(string endpoint)
		{
			// Only "us" and "eu" are recognized. Any other value, including null, falls back to
			// the US host.
			return endpoint switch
			{
				"us" => "https://edit.meridianapps.com",
				"eu" => "https://edit-eu.meridianapps.com",
				_ => "https://edit.meridianapps.com"
			};
		}

		protected override MeridianGeoLocationProvider CreateMeridianGeoLocationProvider(IMeridianLocationManager manager, string locationAreaId)
		{
			// The direct cast throws InvalidCastException if the manager is not an
			// AndroidMeridianLocationManager.
			return new AndroidMeridianGeoLocationProvider((AndroidMeridianLocationManager)manager, locationAreaId);
		}

		protected override IMeridianLocationManager CreateMeridianLocationManager(string accountId)
		{
			return new AndroidMeridianLocationManager(accountId);
		}
	}
}
