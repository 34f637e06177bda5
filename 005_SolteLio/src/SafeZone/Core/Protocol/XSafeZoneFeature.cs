/*
 * Abstract base for safe zone feature fragments, where T is the concrete subclass itself. It reads
 * and writes a data form child, a "name" value, an optional overrides wrapper and a "safezone"
 * server id on the wrapped element. Implicit conversions let a feature be passed where its data
 * form, or the non-generic XSafeZoneFeature built from its element, is expected.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using SolteLio.Linq;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.DataForms.Protocol;

	public abstract class XSafeZoneFeature<T> : XFragment<T>
		where T : XSafeZoneFeature<T>, new()
	{
		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("feature");
		private static readonly XName NameName = "name";
		private static readonly XName SafeZoneIdName = "safezone";

		public static implicit operator XDataForm(XSafeZoneFeature<T> value)
			=> value?.DataForm;

		public static implicit operator XSafeZoneFeature(XSafeZoneFeature<T> value)
			=> (XSafeZoneFeature)value?.Element;

		public XDataForm DataForm
		{
			get => this.Get<XDataForm>();
			set {
				// Removing the existing form first keeps at most one data form child, so assigning
				// replaces the form instead of appending a second one.
				this.Element.Element(XDataForm.XName)?.Remove();
				this.Element.AddFragment(value);
			}
		}

		public XStringId Name
		{
			get => this.Get<XStringId>(NameName);
			set => this.Set<XStringId>(NameName, value);
		}

		public IEnumerable<XSafeZoneOverride> Overrides
		{
			// With no overrides wrapper present, this reads as an empty sequence rather than null.
			get => this.Get<XSafeZoneOverrides>()?.Overrides ?? Enumerable.Empty<XSafeZoneOverride>();
			// A null or empty sequence clears the wrapper instead of writing an empty one, which
			// matches the getter's empty result.
			set => this.Set<XSafeZoneOverrides>(value != null && !value.IsEmpty() ? new XSafeZoneOverrides { Overrides = value } : null);
		}

		public XServerId SafeZoneId
		{
			get => this.Get<XServerId>(XSafeZoneFeature<T>.SafeZoneIdName);
			set => this.Set<XServerId>(XSafeZoneFeature<T>.SafeZoneIdName, value);
		}

		public override void ArgumentValidate(string context)
		{
			if ((XId)this.SafeZoneId != null)
			{
				Argument.IsNotNull(nameof(this.SafeZoneId), this.SafeZoneId);
			}

			// Name is required in every case, whatever the safe zone id holds.
			Argument.IsNotNull(nameof(this.Name), this.Name);
		}
	}
}
