/*
 * Gives typed, JSON-named access to an alert entity's form values on top of the user form-fields
 * base class, adding the alert title. It can wrap a data form directly or a parent fragment whose
 * form the base class looks up. Both explicit conversions turn null into null instead of building
 * a wrapper.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertEntityFormFields : XSafeZoneUserFormFields
	{
		/// <summary>
		/// Shared instance over a sealed, empty data form.
		/// </summary>
		public static readonly XSafeZoneAlertEntityFormFields Empty = new XSafeZoneAlertEntityFormFields(new XDataForm().AsSealed());

		public static explicit operator XSafeZoneAlertEntityFormFields(XFragment parent)
		{
			return parent != null ? new XSafeZoneAlertEntityFormFields(parent) : null;
		}

		public static explicit operator XSafeZoneAlertEntityFormFields(XDataForm dataForm)
		{
			return dataForm != null ? new XSafeZoneAlertEntityFormFields(dataForm) : null;
		}

		public XSafeZoneAlertEntityFormFields()
		{
		}

		public XSafeZoneAlertEntityFormFields([NotNull] XDataForm dataForm)
			: base(dataForm)
		{
		}

		public XSafeZoneAlertEntityFormFields([NotNull] XFragment parent)
			: base(parent)
		{
		}

		[JsonProperty("alert_title")]
		public string AlertTitle
		{
			get => XSafeZoneAlertEntityFields.AlertTitle.GetValueOrDefault(GetDataForm());
			// The title goes through the sealed AlertTitle field definition, so its name and
			// conversion are defined in one place. The setter calls GetDataForm with forWrite:
			// true, while the getter calls it without.
			set => XSafeZoneAlertEntityFields.AlertTitle.SetValue(GetDataForm(forWrite: true), value);
		}
	}
}
