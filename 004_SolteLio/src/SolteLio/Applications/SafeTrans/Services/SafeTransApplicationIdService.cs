/*
 * Reports ApplicationIds.SafeTransId as the application identifier through IApplicationIdService;
 * the service holds no state of its own.
 */
using SolteLio.Messaging;
using SolteLio.UI;
using SolteLio.Applications.Services;

namespace SolteLio.Applications.SafeTrans.Services;

public class SafeTransApplicationIdService : Service, IApplicationIdService
{
	[Preserve]
	public SafeTransApplicationIdService() {}

	public XServerId ApplicationId => ApplicationIds.SafeTransId;
}
