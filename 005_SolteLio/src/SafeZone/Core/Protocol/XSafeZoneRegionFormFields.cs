using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Newtonsoft.Json;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.SafeZone.Core.Protocol
{
	/// <summary>
	/// Typed view over a region data form. Each property reads and writes through the matching
	/// XSafeZoneRegionFields definition, and its JsonProperty name equals that field's Name.
	/// </summary>
	[PublicAPI]
	public class XSafeZoneRegionFormFields : XDataFormFields
	{
		public XSafeZoneRegionFormFields () {}

		/// <summary>
		/// The null check in the body runs only after the base constructor has already received the
		/// argument.
		/// </summary>
		public XSafeZoneRegionFormFields ([NotNull] XDataForm dataForm) : base (dataForm)
		{
			dataForm.ValidateNotNull (nameof (dataForm));
		}

		public XSafeZoneRegionFormFields ([NotNull] XFragment parent) : base (parent)
		{
			parent.ValidateNotNull (nameof(parent));
		}

		/// <summary>
		/// Hides the base Empty so it is typed as this class. It wraps a sealed, empty form that
		/// every caller shares.
		/// </summary>
		public new static readonly XSafeZoneRegionFormFields Empty = new XSafeZoneRegionFormFields (new XDataForm ().AsSealed());

		public static implicit operator XSafeZoneRegionFormFields (XFragment parent)
		{
			// Null maps to null, so this cast never reaches the constructor's null check.
			return parent != null ? new XSafeZoneRegionFormFields (parent) : null;
		}

		public static explicit operator XSafeZoneRegionFormFields (XDataForm dataForm)
		{
			// Null maps to null here as well, bypassing the constructor's check.
			return dataForm != null ? new XSafeZoneRegionFormFields (dataForm) : null;
		}

		/// <summary>
		/// The name of the region that is displayed in the user interface
		/// </summary>
		[JsonProperty("display_name")]
		public string DisplayName { get { return XSafeZoneRegionFields.DisplayName.GetValueOrDefault (GetDataForm()); } set { XSafeZoneRegionFields.DisplayName.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// How to display this region name in the user interface
		/// </summary>
		[JsonProperty("display_option")]
		public string DisplayNameOption { get { return XSafeZoneRegionFields.DisplayNameOption.GetValueOrDefault (GetDataForm()); } set { XSafeZoneRegionFields.DisplayNameOption.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// Is this region disabled
		/// </summary>
		[JsonProperty("disabled")]
		public bool? IsDisabled { get { return XSafeZoneRegionFields.IsDisabled.GetValueOrDefault (GetDataForm()); } set { XSafeZoneRegionFields.IsDisabled.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// Is this region hidden from map views
		/// </summary>
		[JsonProperty("hidden")]
		public bool? IsHidden { get { return XSafeZoneRegionFields.IsHidden.GetValueOrDefault (GetDataForm()); } set { XSafeZoneRegionFields.IsHidden.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// Are locations required to be inside this region to raise alerts (ignore accuracy)
		/// </summary>
		[JsonProperty("strict")]
		public bool? IsStrict { get { return XSafeZoneRegionFields.IsStrict.GetValueOrDefault(GetDataForm()); } set { XSafeZoneRegionFields.IsStrict.SetValue(GetDataForm(true), value); } }

		/// <summary>
		/// Is this region designated for testing
		/// </summary>
		[JsonProperty("test")]
		public bool? IsTest { get { return XSafeZoneRegionFields.IsTest.GetValueOrDefault(GetDataForm()); } set { XSafeZoneRegionFields.IsTest.SetValue(GetDataForm(true), value); } }

		/// <summary>
		/// The maximum location accuracy allowed when determining if a location is inside the region
		/// </summary>
		[JsonProperty("max_accuracy")]
		public int? MaxAccuracy { get { return XSafeZoneRegionFields.MaxAccuracy.GetValueOrDefault (GetDataForm()); } set { XSafeZoneRegionFields.MaxAccuracy.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// Determines the order in which overlapping regions are processed (highest first)
		/// </summary>
		[JsonProperty("priority")]
		public int? Priority { get { return XSafeZoneRegionFields.Priority.GetValueOrDefault (GetDataForm()); } set { XSafeZoneRegionFields.Priority.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// The timezone that this region resides
		/// </summary>
		[JsonProperty("timezone")]
		public string TimeZone { get { return XSafeZoneRegionFields.TimeZone.GetValueOrDefault (GetDataForm()); } set { XSafeZoneRegionFields.TimeZone.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// The language culture used in this region
		/// </summary>
		[JsonProperty("language")]
		public string Language { get { return XSafeZoneRegionFields.Language.GetValueOrDefault (GetDataForm ()); } set { XSafeZoneRegionFields.Language.SetValue (GetDataForm (true), value); } }

		/// <summary>
		/// The Z-Order to use when rendering region overlays etc
		/// </summary>
		[JsonProperty("zorder")]
		public int? ZOrder { get { return XSafeZoneRegionFields.ZOrder.GetValueOrDefault (GetDataForm ()); } set { XSafeZoneRegionFields.ZOrder.SetValue (GetDataForm (true), value); } }
	}
}
