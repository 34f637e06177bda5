/*
 * Builds feature ids by joining the alerts namespace and an alert type with a colon. All holds the
 * bare namespace id first, then one id per known alert type, built once into an array.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public static class XSafeZoneAlertFeatureNames
	{
		public static readonly XStringId Default = (XStringId) XSafeZoneAlertNames.Namespace;

		public static XStringId Get([NotNull] string alertType)
		{
			return (XStringId) (XSafeZoneAlertNames.Namespace.ToString() + ":" + alertType);
		}

		public static readonly IEnumerable<XStringId> All = XSafeZoneAlertTypes.All
			.Select(Get)
			.Prepend(Default)
			.ToArray();
	}
}
