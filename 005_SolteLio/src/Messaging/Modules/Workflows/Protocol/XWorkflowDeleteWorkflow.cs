/*
 * Describes a request to delete one workflow: a delete-workflow element whose service attribute
 * holds an XServerId and whose id attribute holds the workflow's XStringId. No ArgumentValidate
 * override appears in this class, so neither attribute is checked here.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	[SuppressMessage("ReSharper", "ClassCanBeSealed.Global")]
	public class XWorkflowDeleteWorkflow : XFragment<XWorkflowDeleteWorkflow> {
		public static explicit operator XWorkflowDeleteWorkflow([NotNull] XElement value) {
			return Cast(value);
		}

		private static readonly XName ServiceIdName =
			XDN.Attr("service");

		private static readonly XName IdName =
			XDN.Attr("id");


		public static readonly XName XName =
			XWorkflowNames.Namespace.GetName("delete-workflow");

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
	}
}
