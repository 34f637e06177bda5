/*
 * One tip category: a safe zone id, an id, and a data form whose fields hold the display name. The
 * typed Fields view reads that form, and DisplayNameOrId supplies the name used for display and
 * validation.
 */
namespace SolteLio.SafeZone.Tips.Protocol
{
	using System.Xml.Linq;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.DataForms.Protocol;
	using Newtonsoft.Json;

	public class XSafeZoneTipCategory : XFragment<XSafeZoneTipCategory>
	{
		public const string JName = "sztip_category";
		public static readonly XName XName = XSafeZoneTipNames.Namespace.GetName("category");
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName IdName = "id";

		public static implicit operator XDataForm(XSafeZoneTipCategory value) => value?.DataForm;

		public XServerId SafeZoneId
		{
			get => this.Get<XServerId>(XSafeZoneTipCategory.SafeZoneIdName);
			set => this.Set<XServerId>(XSafeZoneTipCategory.SafeZoneIdName, value);
		}

		public XStringId Id
		{
			get => this.Get<XStringId>(XSafeZoneTipCategory.IdName);
			set => this.Set<XStringId>(XSafeZoneTipCategory.IdName, value);
		}

		public XDataForm DataForm
		{
			get => this.Get<XDataForm>();
			set => this.Set<XDataForm>(value);
		}

		[JsonProperty("x.fields")]
		public XSafeZoneTipCategoryFormFields Fields
		{
			// The getter casts this fragment to its form-fields view. The setter stores the given
			// fields as this category's data form.
			get => (XSafeZoneTipCategoryFormFields)this;
			set => this.Set<XDataForm>(value);
		}

		/// <summary>
		/// Falls back to the id text when the form has no display name, for example a category with
		/// id "x" and no name gives "x".
		/// </summary>
		public string DisplayNameOrId => this.Fields.DisplayName ?? (string)this.Id;

		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(this.Id), this.Id);
			// A category without a display name still passes when its id text is non-empty.
			Argument.IsNotEmpty(nameof(this.DisplayNameOrId), this.DisplayNameOrId);
		}
	}
}
