/*
 * Keeps the SafeTrans configuration values in the settings provider, with each property's name as
 * its key through CallerMemberName. Every read and write goes straight to the provider, with no
 * local cache. Provider changes are forwarded into this service's own change notifications, so
 * watchers of IsInService see each stored write. The two background-config members store nothing.
 */
using System.Runtime.CompilerServices;
using SolteLio.UI;
using SolteLio.Applications.Services;
using SolteLio.Configuration;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;

namespace SolteLio.Applications.SafeTrans.Services;

public class SafeTransConfigServiceSettings : Settings
{
	[Preserve]
	public SafeTransConfigServiceSettings([NotNull] ISettingsService settingsService)
	{
		SettingsService = settingsService;
	}

	public ISettingsService SettingsService { get; }
}

public class SafeTransConfigService : Service, ISafeTransConfigService 
{
	private readonly SafeTransConfigServiceSettings _settings;

	[Preserve]
	public SafeTransConfigService([NotNull] SafeTransConfigServiceSettings settings)
	{
        _settings = settings.AsSealed();
		// The cast assumes the provider implements IObservablePropertyChanged and throws
		// InvalidCastException if it does not; each provider change is passed to
		// OnPropertyChanged.
		Subscribe(((IObservablePropertyChanged)_settings.SettingsService.Provider).PropertyChanged, OnPropertyChanged);
	}

	/// <summary>
	/// CallerMemberName makes the calling property's name the key, so IsInService reads and writes
	/// the key "IsInService".
	/// </summary>
	private bool? GetBoolean([CallerMemberName] string name = null) => _settings.SettingsService.Provider.GetBoolean(name);
	private string GetString([CallerMemberName] string name = null) => _settings.SettingsService.Provider.GetString(name);
	private void SetBoolean(bool value, [CallerMemberName] string name = null) => _settings.SettingsService.Provider.SetValue(name, value);
	private void SetString(string value, [CallerMemberName] string name = null) => _settings.SettingsService.Provider.SetValue(name, value);

	public bool IsInService
	{
		// A missing key gives null, which reads as false.
		get { return GetBoolean().GetValueOrDefault(); }
		set { SetBoolean(value); }
	}
	public LocationProfile LocationProfile
	{
		// A missing value or one that does not parse gives default(LocationProfile), the enum's
		// zero value.
		get { return Enum.TryParse<LocationProfile>(GetString(), out var v) ? v : default; }
		set { SetString(value.ToStringInvariant()); }
	}


	#region IBackgroundConfigService

	/// <summary>
	/// Reads always return null and writes are dropped.
	/// </summary>
	public string? RegisteredPushToken
	{
		get => null;
		set {}
	}

	/// <summary>
	/// Always false; writes are dropped.
	/// </summary>
	public bool AllowRemoteBackgroundSchedule
	{
		get => false;
		set {}
	}

	#endregion
}
