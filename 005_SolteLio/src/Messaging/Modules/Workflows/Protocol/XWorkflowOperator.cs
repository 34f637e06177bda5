/*
 * Wraps an op element that carries an operator type attribute and an optional parameter data form.
 * XWorkflowCondition holds these as its Operators. Validation requires a type and validates the
 * parameter form.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowOperator : XFragment<XWorkflowOperator> {
		public static explicit operator XWorkflowOperator([NotNull] XElement value) {
			return Cast(value);
		}

		private static readonly XName TypeName = XDN.Attr("type");

		/// <summary>
		/// Operators are serialized as op elements, which XWorkflowCondition lists after its
		/// parameter form.
		/// </summary>
		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("op");

		[CanBeNull]
		public string Type {
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		[CanBeNull]
		public XDataForm ParamsForm {
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}


		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsNotNull(nameof(Type), Type);
			Argument.IsValid(context, nameof(ParamsForm), ParamsForm);
		}
	}
}
