/*
 * Wraps a workflow condition element: a type, a description, four flag attributes, an optional
 * parameter data form and a list of operator elements. Properties read and write the underlying
 * XML through the inherited helpers. Each flag reads as false when its attribute is absent and is
 * written only when true. ArgumentValidate requires a type and a non-empty description and
 * validates the parameter form, but checks neither the flags nor the operators.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowCondition : XFragment<XWorkflowCondition> {
		public static explicit operator XWorkflowCondition([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName TypeName =
			XDN.Attr("type");

		private static readonly XName DescriptionName =
			XDN.Attr("desc");

		private static readonly XName IsDeprecatedName =
			XDN.Attr("deprecated");

		private static readonly XName IsHiddenName =
			XDN.Attr("hidden");

		private static readonly XName IsDisabledName =
			XDN.Attr("disabled");

		private static readonly XName IsNotSupportedName =
			XDN.Attr("not-supported");


		/// <summary>
		/// Lists the child element names in sequence: the parameter data form first, then the
		/// operator elements.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XDataForm.XName,
			XWorkflowOperator.XName
		};

		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("condition");

		[CanBeNull]
		public string Type {
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		public bool IsDeprecated {
			get { return Get<bool?>(IsDeprecatedName) ?? false; }
			set { Set(IsDeprecatedName, value ? true : (bool?) null); }
		}

		public bool IsHidden {
			get {
				return Get<bool?>(IsHiddenName) ?? false;
			}
			set { Set(IsHiddenName, value ? true : (bool?) null); }
		}

		public bool IsDisabled {
			get { return Get<bool?>(IsDisabledName) ?? false; }
			set { Set(IsDisabledName, value ? true : (bool?) null); }
		}

		/// <summary>
		/// An absent attribute reads as false. Setting true writes true and
		/// setting false removes the attribute.
		/// </summary>
		public bool IsNotSupported {
			get { return Get<bool?>(IsNotSupportedName) ?? false; }
			set { Set(IsNotSupportedName, value ? true : (bool?) null); }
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

		[CanBeNull, ItemNotNull]
		public IEnumerable<XWorkflowOperator> Operators {
			// Operators are op child elements read through GetAll. Each one is an
			// XWorkflowOperator with its own type and parameter form, and each validates itself
			// separately.
			get { return GetAll<XWorkflowOperator>(); }
			set { Set(value); }
		}


		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsNotNull(nameof(Type), Type);
			Argument.IsNotEmpty(nameof(Description), Description);
			Argument.IsValid(context, nameof(ParamsForm), ParamsForm);
		}
	}
}
