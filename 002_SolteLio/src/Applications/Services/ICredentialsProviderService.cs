/*
 * Declares a service that exposes a SASL credentials provider as one read-only property with
 * change notifications.
 */
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICredentialsProviderService : IService, IObservablePropertyChanged
	{
		ISaslCredentialsProvider CredentialsProvider
		{
			get;
		}
	}
}
