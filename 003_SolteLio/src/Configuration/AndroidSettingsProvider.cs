using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Preferences;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	/// <summary>
	/// Settings kept in Android shared preferences, every value stored as invariant text.
	/// </summary>
	public class AndroidSettingsProvider : StringSettingsProvider
	{
		private static readonly Lazy<AndroidSettingsProvider> _defaultSharedPreferences = new Lazy<AndroidSettingsProvider>(
			() => new AndroidSettingsProvider(PreferenceManager.GetDefaultSharedPreferences(Application.Context)));

		private readonly ISharedPreferences _preferences;

		public AndroidSettingsProvider([NotNull] ISharedPreferences preferences) : base(CultureInfo.InvariantCulture)
		{
			_preferences = preferences;
		}

		/// <summary>
		/// The application's default shared preferences, opened on first use.
		/// </summary>
		public static AndroidSettingsProvider DefaultSharedPreferences => _defaultSharedPreferences.Value;

		public override bool IsReadOnly => false;

		public override void ClearValue([NotEmpty] string name)
		{
			_preferences.Edit().Remove(name).Apply();
			// Each setting is observed under its own name, as the services that forward these
			// notifications expect.
			OnPropertyChanged(name);
		}

		public override void SetValue([NotEmpty] string name, string value)
		{
			_preferences.Edit().PutString(name, value).Apply();
			OnPropertyChanged(name);
		}

		public override bool TryGetValue([NotEmpty] string name, out string value)
		{
			if (_preferences.Contains(name))
			{
				value = _preferences.GetString(name, null);
				return true;
			}

			value = null;
			return false;
		}
	}
}
