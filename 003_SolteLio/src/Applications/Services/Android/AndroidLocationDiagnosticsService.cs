/*
 * Says whether GPS, cellular and Wi-Fi location sources are usable by querying Android system
 * services through the application context. When a needed system service is missing, or the query
 * throws, each property logs an error and returns null. Callers must therefore treat null as
 * unknown, not as false.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Net.Wifi;
using Android.Telephony;
using SolteLio.Threading.Tasks;
using SolteLio.Diagnostics;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidLocationDiagnosticsService : LocationDiagnosticsService
	{
		[Preserve]
		public AndroidLocationDiagnosticsService([NotNull] LocationDiagnosticsServiceSettings settings)
			: base(settings)
		{
		}

		/// <summary>
		/// True only for a CDMA or GSM radio with the network location provider enabled. A device
		/// whose PhoneType is neither, for example one with no phone radio, gives false, not null.
		/// </summary>
		public override bool? IsCellularEnabled
		{
			get
			{
				try
				{
					var telephonyManager = (TelephonyManager)Application.Context.GetSystemService(Context.TelephonyService);
					var locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
					if (telephonyManager != null && locationManager != null)
						return (telephonyManager.PhoneType == PhoneType.Cdma || telephonyManager.PhoneType == PhoneType.Gsm) // cellular radio
						       && locationManager.IsProviderEnabled(LocationManager.NetworkProvider) // with cellular location services enabled
						;
				}
				catch (Exception ex)
				{
					Tracer.For(this).With(ex).Error("Failed to check if Cellular is enabled.");
					return null;
				}

				Tracer.For(this).Error("Failed to check if Cellular is enabled, location service or wifi manager is not available.");
				return null;
			}
		}

		/// <summary>
		/// Reflects only whether the GPS provider is enabled, not whether a fix is currently
		/// available.
		/// </summary>
		public override bool? IsGpsEnabled
		{
			get
			{
				try
				{
					var locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
					if (locationManager != null)
						return locationManager.IsProviderEnabled(LocationManager.GpsProvider);
				}
				catch (Exception ex)
				{
					Tracer.For(this).With(ex).Error("Failed to check if GPS is enabled.");
					return null;
				}

				Tracer.For(this).Error("Failed to check if GPS is enabled, location service is not available.");
				return null;
			}
		}

		/// <summary>
		/// Wi-Fi counts only when the radio is on and the network location provider is also
		/// enabled. The cellular check tests the same provider.
		/// </summary>
		public override bool? IsWifiEnabled
		{
			get
			{
				try
				{
					var wifiManager = (WifiManager)Application.Context.GetSystemService(Context.WifiService);
					var locationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
					if (wifiManager != null && locationManager != null)
						return wifiManager.IsWifiEnabled && locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
				}
				catch (Exception ex)
				{
					Tracer.For(this).With(ex).Error("Failed to check if Wifi is enabled.");
					return null;
				}

				Tracer.For(this).Error("Failed to check if Wifi is enabled, location service or wifi manager is not available.");
				return null;
			}
		}
	}
}
