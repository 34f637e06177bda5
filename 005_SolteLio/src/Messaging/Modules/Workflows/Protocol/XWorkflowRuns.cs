/*
 * Wraps a runs element. It carries service, workflow, from and to attributes alongside the
 * contained run elements and an optional XRsmSet element. ElementOrder places the runs before the
 * set. Enumerating this object walks the Runs sequence afresh on each call. ArgumentValidate
 * checks only the runs and the set element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowRuns : XFragment<XWorkflowRuns>, IEnumerable<XWorkflowRun> {
		public static explicit operator XWorkflowRuns([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName ServiceIdName =
			XDN.Attr("service");

		private static readonly XName WorkflowIdName =
			XDN.Attr("workflow");

		private static readonly XName FromName =
			XDN.Attr("from");

		private static readonly XName ToName =
			XDN.Attr("to");

		/// <summary>
		/// Run elements come first, and the XRsmSet element follows them.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XWorkflowRun.XName,
			XRsmSet.XName
		};

		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("runs");

		[CanBeNull]
		public XServerId ServiceId {
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		[CanBeNull]
		public XStringId WorkflowId {
			get { return Get<XStringId>(WorkflowIdName); }
			set { Set(WorkflowIdName, value); }
		}

		public DateTimeOffset? From {
			get { return Get<DateTimeOffset?>(FromName); }
			set { Set(FromName, value); }
		}

		public DateTimeOffset? To {
			get { return Get<DateTimeOffset?>(ToName); }
			set { Set(ToName, value); }
		}

		[CanBeNull, ItemNotNull]
		public IEnumerable<XWorkflowRun> Runs {
			get { return GetAll<XWorkflowRun>(); }
			set { Set(value); }
		}

		[CanBeNull]
		public XRsmSet RsmSet {
			get { return Get<XRsmSet>(); }
			set { Set(value); }
		}

		/// <summary>
		/// ServiceId, WorkflowId, From and To are not validated. Only the contained runs and the
		/// XRsmSet element are checked, each through IsValid.
		/// </summary>
		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsValid(context, nameof(Runs), Runs);
			Argument.IsValid(context, nameof(RsmSet), RsmSet);
		}

		/// <summary>
		/// Reads Runs on each call, so a foreach over this object matches whatever the Runs getter
		/// returns at that moment.
		/// </summary>
		public IEnumerator<XWorkflowRun> GetEnumerator() {
			return Runs.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
