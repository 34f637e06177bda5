/*
 * User profile data (email, display name, photo and account id) with a Refresh method;
 * IsRefreshing and IsAvailable expose its state through observable property changes.
 */
using SolteLio.Net;
using SolteLio.Drawing;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface IUserInfoService : IService, IObservablePropertyChanged
	{
		#region Methods

		void Refresh();

		#endregion

		#region Properties

		EmailAddress EmailAddress { get; }
		string DisplayName { get; }
		bool IsAvailable { get; }
		bool IsRefreshing { get; }
		NImage Photo { get; }
		XAccountId UserId { get; }

		#endregion
	}
}
