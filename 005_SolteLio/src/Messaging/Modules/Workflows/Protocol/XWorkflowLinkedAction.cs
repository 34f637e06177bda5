/*
 * Wraps an action linked into a workflow: its type, its disabled and suppress-triggers flags, and
 * an optional parameter data form. It uses the same action element name as XWorkflowAction, so the
 * element name alone does not tell the two apart. The wrapper that applies depends on where the
 * element is read. Validation requires a type and checks the parameter form with IsValidOrNull.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowLinkedAction : XFragment<XWorkflowLinkedAction> {
		public static explicit operator XWorkflowLinkedAction([NotNull] XElement value) {
			return Cast(value);
		}

		private static readonly XName TypeName =
			XDN.Attr("type");

		private static readonly XName IsDisabledName =
			XDN.Attr("disabled");

		private static readonly XName SuppressTriggersName =
			XDN.Attr("suppress-triggers");


		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("action");

		[CanBeNull]
		public string Type {
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		public bool SuppressTriggers {
			// A missing attribute reads as false. Setting false passes null to Set, so true is the
			// only value written.
			get { return Get<bool?>(SuppressTriggersName) ?? false; }
			set { Set(SuppressTriggersName, value ? true : (bool?) null); }
		}

		public bool IsDisabled {
			get { return Get<bool?>(IsDisabledName) ?? false; }
			set { Set(IsDisabledName, value ? true : (bool?) null); }
		}

		[CanBeNull]
		public XDataForm Params {
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}


		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsNotNull(nameof(Type), Type);
			Argument.IsValidOrNull(context, nameof(Params), Params);
		}
	}
}
