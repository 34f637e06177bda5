/*
 * Wraps an actions list element that holds service and trigger attributes plus the contained
 * action elements, so callers can enumerate those actions directly. Validation checks only the
 * contained actions. ServiceId and TriggerType are not checked.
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
	public class XWorkflowActions : XFragment<XWorkflowActions>, IEnumerable<XWorkflowAction> {
		public static explicit operator XWorkflowActions([NotNull] XElement value) {
			return Cast(value);
		}


		private static readonly XName ServiceIdName =
			XDN.Attr("service");

		private static readonly XName TriggerTypeName =
			XDN.Attr("trigger");


		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("actions");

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
		public IEnumerable<XWorkflowAction> Actions {
			// GetAll reads the child elements as XWorkflowAction wrappers, and the enumerators
			// below depend on this getter.
			get { return GetAll<XWorkflowAction>(); }
			set { Set(value); }
		}


		public override void ArgumentValidate([NotNull] string context) {
			Argument.IsValid(context, nameof(Actions), Actions);
		}

		/// <summary>
		/// The enumerator reads Actions again on each call, so a foreach over this object walks the
		/// same sequence the Actions getter returns at that moment.
		/// </summary>
		public IEnumerator<XWorkflowAction> GetEnumerator() {
			return Actions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
