/*
 * Wraps a conditions list element that carries service and trigger attributes plus the contained
 * condition elements, and lets callers enumerate the conditions directly. ArgumentValidate checks
 * only the contained conditions. ServiceId and TriggerType are left unchecked.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowConditions : XFragment<XWorkflowConditions>, IEnumerable<XWorkflowCondition> {
		public static explicit operator XWorkflowConditions([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName ServiceIdName =
			XDN.Attr("service");

		private static readonly XName TriggerTypeName =
			XDN.Attr("trigger");


		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("conditions");

		[CanBeNull]
		public XServerId ServiceId {
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		[CanBeNull]
		public string TriggerType {
			get { return Get<string>(TriggerTypeName); }
			set { Set(TriggerTypeName, value); }
		}

		[CanBeNull, ItemNotNull]
		public IEnumerable<XWorkflowCondition> Conditions {
			get { return GetAll<XWorkflowCondition>(); }
			set { Set(value); }
		}

		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsValid(context, nameof(Conditions), Conditions);
		}

		/// <summary>
		/// The enumerator reads Conditions again on each call, so a foreach walks whatever sequence
		/// the Conditions getter returns at that moment.
		/// </summary>
		public IEnumerator<XWorkflowCondition> GetEnumerator() {
			return Conditions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
