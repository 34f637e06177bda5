/*
 * Wraps one alert category element: an enabled flag, a string id and an embedded data form that
 * carries its field values, such as the display name. The implicit conversion lets a category be
 * passed wherever a data form is expected, and a null category gives null.
 */
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertCategory : XFragment<XSafeZoneAlertCategory>
	{
		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("category");

		public static explicit operator XSafeZoneAlertCategory([CanBeNull] XElement value)
		{
			return Cast(value);
		}

		public static implicit operator XDataForm([CanBeNull] XSafeZoneAlertCategory value)
		{
			return value?.DataForm;
		}

		private static readonly XName EnabledName = "enabled";

		public bool Enabled
		{
			get => Get<bool>(EnabledName);
			set => Set(EnabledName, value);
		}

		private static readonly XName IdName = "id";

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		public XDataForm DataForm
		{
			get => Get<XDataForm>();
			set => Set(value);
		}

		/// <summary>
		/// Only the id is checked here, so a category with no data form still passes.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(Id), Id);
		}
	}
}
