using System;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using Xamarin.Essentials;
using static Validate;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// The running version of the app, and the newest one when it is known.
	/// </summary>
	[CancelAsync]
	public class VersionService : Service, IVersionService
	{
		#region Constructors

		[Preserve]
		public VersionService([NotNull] VersionServiceSettings settings)
		{
			Argument.IsNotNull(settings, nameof(settings));

			_settings = settings.AsSealed();

			Current = ReadCurrent();
		}

		#endregion

		#region Private

		/// <summary>
		/// The package's version name, e.g. "4.2.1"; null when it is not a plain version.
		/// </summary>
		private Version ReadCurrent()
		{
			return Version.TryParse(_settings.SoftwareInfoService.SoftwareVersion, out var version) ? version : null;
		}

		#endregion

		#region IVersionService

		public void Check()
		{
			// No source of the newest released version (a store or server query) exists in this
			// code, so a check only records the running version; Available and its release date
			// stay null.
			IsChecking = true;
			try
			{
				Current = ReadCurrent();
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to check the version.");
			}
			finally
			{
				IsChecking = false;
			}
		}

		/// <summary>
		/// Opens the app's page in the store.
		/// </summary>
		public async void Open()
		{
			try
			{
				await Launcher.OpenAsync(new Uri("market://details?id=" + _settings.ApplicationInfoService.Id));
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to open the store page.");
			}
		}

		public Version Available
		{
			get { return Get(ref _available); }
			private set { Set(ref _available, value); }
		}

		public DateTimeOffset? AvailableReleaseDate
		{
			get { return Get(ref _availableReleaseDate); }
			private set { Set(ref _availableReleaseDate, value); }
		}

		public Version Current
		{
			get { return Get(ref _current); }
			private set
			{
				if (Set(ref _current, value))
				{
					OnPropertyChanged(nameof(Display));
				}
			}
		}

		public string Display => Current?.ToString();

		public bool IsChecking
		{
			get { return Get(ref _isChecking); }
			private set { Set(ref _isChecking, value); }
		}

		#endregion

		#region Private Fields

		private readonly VersionServiceSettings _settings;

		private Version _available;
		private DateTimeOffset? _availableReleaseDate;
		private Version _current;
		private bool _isChecking;

		#endregion
	}
}
