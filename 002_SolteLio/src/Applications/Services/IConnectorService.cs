/*
 * Declares a service that describes the server endpoint (host name, HTTP port and scheme, TCP
 * port) and creates TCP, WebSockets or failover connectors.
 */
using SolteLio.Messaging.Connectors;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IConnectorService : IService, IObservablePropertyChanged
	{
		string HostName
		{
			get;
		}

		int HttpPort
		{
			get;
		}

		string HttpScheme
		{
			get;
		}

		int TcpPort
		{
			get;
		}

		IXConnector CreateFailoverConnector();

		IXConnector CreateTcpConnector();

		IXConnector CreateWebSocketsConnector();
	}
}
