/*
 * Wraps a condition linked into a workflow: its type, disabled and not flags, and a parameter data
 * form. It shares the condition element name with XWorkflowCondition, so the reading context
 * decides which wrapper applies. ArgumentValidate requires a type and validates the parameter form
 * with IsValid.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowLinkedCondition : XFragment<XWorkflowLinkedCondition> {
		public static explicit operator XWorkflowLinkedCondition([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName TypeName =
			XDN.Attr("type");

		private static readonly XName IsDisabledName =
			XDN.Attr("disabled");

		private static readonly XName IsNotName =
			XDN.Attr("not");


		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("condition");

		[CanBeNull]
		public string Type {
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		public bool IsDisabled {
			get { return Get<bool?>(IsDisabledName) ?? false; }
			set { Set(IsDisabledName, value ? true : (bool?) null); }
		}

		public bool IsNot {
			// IsNot follows the same flag pattern. An absent attribute reads as false, and setting
			// false passes null to Set instead of false.
			get { return Get<bool?>(IsNotName) ?? false; }
			set { Set(IsNotName, value ? true : (bool?) null); }
		}

		[CanBeNull]
		public XDataForm Params {
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}


		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsNotNull(nameof(Type), Type);
			Argument.IsValid(context, nameof(Params), Params);
		}
	}
}
