/*
 * Per-user copy of the feature TRID field. The deep clone keeps the type, regex and converter, and
 * only the name and label change before the copy is sealed.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftPfig.Protocol
{
	using Messaging.Modules.DataForms.Protocol;

	public class XSafeZoneAzurSoftPfigUserFields
	{
		public static readonly XDataField<string> TransmitterId = XSafeZoneAzurSoftPfigFeatureFields.TransmitterId.DeepClone(x =>
		{
			x.Name = "write-privileged:azursoft_pfig_trid";
			x.Label = "AzurSoft Transmitter ID";
		}).AsSealed();
	}
}
