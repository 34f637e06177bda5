/*
 * Records one run of a workflow as a run element. The run carries service, run id, workflow id and
 * trigger attributes, created and completed timestamps, a result code, the per-action records and
 * an optional error text. Scalar values are stored as attributes. The error is a child element
 * read and written through GetElem and SetElem, and ElementOrder places it after the action
 * elements. ArgumentValidate requires the four identifying attributes and at least one action, and
 * it validates the actions. The timestamps, result and error are not checked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowRun : XFragment<XWorkflowRun> {
		public const string JName = "wf_run";

		public static explicit operator XWorkflowRun([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName ServiceIdName =
			XDN.Attr("service");

		private static readonly XName IdName =
			XDN.Attr("id");

		private static readonly XName WorkflowIdName =
			XDN.Attr("workflow");

		private static readonly XName TriggerTypeName =
			XDN.Attr("trigger");

		private static readonly XName CreatedName =
			XDN.Attr("created");

		private static readonly XName CompletedName =
			XDN.Attr("completed");


		private static readonly XName ResultName =
			XDN.Attr("result");

		/// <summary>
		/// The error is kept as a child element rather than an attribute, and its name is in the
		/// workflow namespace.
		/// </summary>
		private static readonly XName ErrorName =
			XWorkflowNames.Namespace.GetName("error");

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XWorkflowRunAction.XName,
			ErrorName
		};

		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("run");

		[CanBeNull]
		public XServerId ServiceId {
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		[CanBeNull]
		public XStringId Id {
			get { return Get<XStringId>(IdName); }
			set { Set(IdName, value); }
		}

		[CanBeNull]
		public string TriggerType {
			get { return Get<string>(TriggerTypeName); }
			set { Set(TriggerTypeName, value); }
		}

		[CanBeNull]
		public XStringId WorkflowId {
			get { return Get<XStringId>(WorkflowIdName); }
			set { Set(WorkflowIdName, value); }
		}

		public DateTimeOffset? Created {
			get { return Get<DateTimeOffset?>(CreatedName); }
			set { Set(CreatedName, value); }
		}

		public DateTimeOffset? Completed {
			get { return Get<DateTimeOffset?>(CompletedName); }
			set { Set(CompletedName, value); }
		}

		[CanBeNull, ItemNotNull]
		public IEnumerable<XWorkflowRunAction> Actions {
			get { return GetAll<XWorkflowRunAction>(); }
			set { Set(value); }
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
			Argument.IsNotNull(nameof(ServiceId), ServiceId);
			Argument.IsNotNull(nameof(Id), Id);
			Argument.IsNotNull(nameof(TriggerType), TriggerType);
			Argument.IsNotNull(nameof(WorkflowId), WorkflowId);
			// Actions must be non-empty, so a run with no action records fails here before the
			// per-action validation on the next line runs.
			Argument.IsNotEmpty(nameof(Actions), Actions);
			Argument.IsValid(context, nameof(Actions), Actions);
		}
	}
}
