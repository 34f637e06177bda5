/*
 * Wraps a workflow action element, exposing its type, description, three flag attributes and an
 * optional parameter data form as typed properties. Each property reads and writes the underlying
 * XML through the inherited Get and Set helpers, and no value is held in instance fields.
 * ArgumentValidate requires a type and a non-empty description, and checks any parameter form with
 * IsValidOrNull.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowAction : XFragment<XWorkflowAction> {
		public static explicit operator XWorkflowAction([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName TypeName =
			XDN.Attr("type");

		private static readonly XName IsDeprecatedName =
			XDN.Attr("deprecated");

		private static readonly XName IsHiddenName =
			XDN.Attr("hidden");

		private static readonly XName IsDisabledName =
			XDN.Attr("disabled");

		private static readonly XName DescriptionName =
			XDN.Attr("desc");


		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("action");

		[CanBeNull]
		public string Type {
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		public bool IsDeprecated {
			// All three flags follow one pattern. A missing attribute reads as false. Setting
			// false passes null to Set instead of false, so true is the only value the setter ever
			// writes.
			get { return Get<bool?>(IsDeprecatedName) ?? false; }
			set { Set(IsDeprecatedName, value ? true : (bool?) null); }
		}

		public bool IsHidden {
			get { return Get<bool?>(IsHiddenName) ?? false; }
			set { Set(IsHiddenName, value ? true : (bool?) null); }
		}

		public bool IsDisabled {
			get { return Get<bool?>(IsDisabledName) ?? false; }
			set { Set(IsDisabledName, value ? true : (bool?) null); }
		}

		[CanBeNull]
		public string Description {
			get { return Get<string>(DescriptionName); }
			set { Set(DescriptionName, value); }
		}

		[CanBeNull]
		public XDataForm ParamsForm {
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}


		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsNotNull(nameof(Type), Type);
			Argument.IsNotEmpty(nameof(Description), Description);
			Argument.IsValidOrNull(context, nameof(ParamsForm), ParamsForm);
		}
	}
}
