using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// Host application's service that publishes software information from the application service.
	/// </summary>
	public interface ISoftwareInfoPublishingService : IService, IObservablePropertyChanged
	{
		#region Methods

		/// <summary>
		/// Pushes the current software information out; IsPublishing reports whether that work is
		/// in progress.
		/// </summary>
		void Publish();

		#endregion

		#region Properties

		bool IsPublishing { get; }

		#endregion
	}
}
