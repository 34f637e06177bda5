/*
 * Records one executed action within a run: its type, suppress-triggers flag, parameter data form,
 * execution time, result code and optional error text. Attributes hold the scalar values. The
 * parameters and the error are child elements kept in the order given by ElementOrder, with the
 * data form before the error. Validation requires only a type and checks the parameter form with
 * IsValidOrNull. Time, result and error are left unchecked.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowRunAction : XFragment<XWorkflowRunAction> {
		public static explicit operator XWorkflowRunAction([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName TypeName =
			XDN.Attr("type");

		private static readonly XName ExecutionTimeName =
			XDN.Attr("time");

		private static readonly XName ResultName =
			XDN.Attr("result");

		private static readonly XName SuppressTriggersName =
			XDN.Attr("suppress-triggers");

		private static readonly XName ErrorName =
			XWorkflowNames.Namespace.GetName("error");

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XDataForm.XName,
			ErrorName
		};

		/// <summary>
		/// This is the same action element name used by XWorkflowAction and XWorkflowLinkedAction.
		/// Inside a run element it is read as this type, as XWorkflowRun.Actions shows.
		/// </summary>
		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("action");

		[CanBeNull]
		public string Type {
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		public bool SuppressTriggers {
			get { return Get<bool?>(SuppressTriggersName) ?? false; }
			set { Set(SuppressTriggersName, value ? true : (bool?) null); }
		}

		[CanBeNull]
		public XDataForm Params {
			get { return Get<XDataForm>(); }
			set { Set(value); }
		}

		public TimeSpan? ExecutionTime {
			get { return Get<TimeSpan?>(ExecutionTimeName); }
			set { Set(ExecutionTimeName, value); }
		}

		[CanBeNull]
		public string Result {
			get { return Get<string>(ResultName); }
			set { Set(ResultName, value); }
		}

		[CanBeNull]
		public string Error {
			get { return GetElem<string>(ErrorName); }
			set { SetElem(ErrorName, value); }
		}


		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsNotNull(nameof(Type), Type);
			Argument.IsValidOrNull(context, nameof(Params), Params);
		}
	}
}
