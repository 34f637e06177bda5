/*
 * Records a one-way flag: IsResolved starts false, and OnResolved sets it true; nothing here
 * clears it.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public class ServiceResolverService : Service, IServiceResolverService
	{
		bool _isResolved;

		public bool IsResolved
		{
			get => Get(ref _isResolved);
			private set => Set(ref _isResolved, value);
		}

		public void OnResolved() => IsResolved = true;
	}
}
