/*
 * Models an alert acknowledger as a fragment that carries a data form and a tag set as child
 * parts. ElementOrder lists the data form before the tags. Fields gives a typed view of the form,
 * which JSON serializes as x.fields.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	public class XSafeZoneAlertAcknowledger : XFragment<XSafeZoneAlertAcknowledger>
	{
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XDataForm.XName, XTags.XName };

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("acknowledger");

		#region Properties

		public static explicit operator XSafeZoneAlertAcknowledger(XElement value)
		{
			return Cast(value);
		}

		public XDataForm DataForm
		{
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}

		[JsonProperty("x.fields")]
		public XSafeZoneUserFormFields Fields
		{
			// Reading Fields casts this fragment itself; writing it converts the fields back into
			// a data form and stores that as the child.
			get { return (XSafeZoneUserFormFields)(XFragment)this; }
			set { Set((XDataForm)(XDataFormFields)value); }
		}

		/// <summary>
		/// A null acknowledger converts to a null form instead of throwing.
		/// </summary>
		public static implicit operator XDataForm(XSafeZoneAlertAcknowledger value)
		{
			return value?.DataForm;
		}

		public XTags Tags
		{
			get { return Get<XTags>(); }
			set { Set(value); }
		}
		#endregion
	}
}
