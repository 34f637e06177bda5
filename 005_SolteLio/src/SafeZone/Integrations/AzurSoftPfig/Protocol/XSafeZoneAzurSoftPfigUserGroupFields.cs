/*
 * User-group copy of the feature TRID field, deep-cloned with only its name changed, so it keeps
 * the label and validation.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftPfig.Protocol
{
	using Messaging.Modules.DataForms.Protocol;

	public class XSafeZoneAzurSoftPfigUserGroupFields
	{
		public static readonly XDataField<string> TransmitterId = XSafeZoneAzurSoftPfigFeatureFields.TransmitterId.DeepClone(x =>
		{
			x.Name = "azursoft_pfig_trid";
		}).AsSealed();
	}
}
