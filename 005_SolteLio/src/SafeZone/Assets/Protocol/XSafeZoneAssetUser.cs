/*
 * Wraps a data form in a user element of the asset namespace, exposing it as the raw XDataForm and
 * as typed user form fields.
 */
namespace SolteLio.SafeZone.Assets.Protocol
{
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.DataForms.Protocol;
	using SolteLio.SafeZone.Users.Protocol;
	using Newtonsoft.Json;
	using System.Xml.Linq;

	/// <summary>
	/// User configuration form representation.
	/// </summary>
	public class XSafeZoneAssetUser : XFragment<XSafeZoneAssetUser>
	{
		public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("user");

		public static explicit operator XSafeZoneAssetUser(XElement value)
		{
			return XFragment<XSafeZoneAssetUser>.Cast(value);
		}

		public static implicit operator XDataForm(XSafeZoneAssetUser value)
		{
			// The null-conditional access turns a null wrapper into a null form instead of
			// throwing.
			return value?.DataForm;
		}

		public XDataForm DataForm
		{
			get { return Get<XDataForm>()!; }
			set { Set(value); }
		}

		/// <summary>
		/// Newtonsoft.Json writes this property under the key x.fields.
		/// </summary>
		[JsonProperty("x.fields")]
		public XSafeZoneUserFormFields Fields
		{
			// The getter reinterprets this fragment as user form fields; the setter converts the
			// fields back to a data form and stores it through Set.
			get { return (XSafeZoneUserFormFields) (XFragment) this; }
			set { Set((XDataForm) (XDataFormFields) value!); }
		}
	}
}
