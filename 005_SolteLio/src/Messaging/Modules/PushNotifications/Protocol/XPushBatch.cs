/*
 * Describes one batch of a push as an XML fragment: service, push and batch ids, target
 * application, platform, provider name, status, recipients, an optional provider-specific element
 * and an error text. Each property reads and writes its value on the wrapped element through the
 * base class accessors, keyed by the static name declared beside it.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	public class XPushBatch : XFragment<XPushBatch>
	{
		public const string JName = "push_batch";
		public static explicit operator XPushBatch(XElement value) => Cast(value);

		public XServerId ServiceId
		{
			get => Get<XServerId>(ServiceIdName);
			set => Set(ServiceIdName, value);
		}

		private static readonly XName ServiceIdName = "service";

		public XStringId PushId
		{
			get => Get<XStringId>(PushIdName);
			set => Set(PushIdName, value);
		}

		private static readonly XName PushIdName = "push";

		public XServerId ApplicationId
		{
			get => Get<XServerId>(ApplicationIdName);
			set => Set(ApplicationIdName, value);
		}

		private static readonly XName ApplicationIdName = "application";

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		private static readonly XName IdName = "id";

		public string Platform
		{
			get => Get<string>(PlatformName);
			set => Set(PlatformName, value);
		}

		private static readonly XName PlatformName = "platform";

		/// <summary>
		/// Provider-specific payload: read with GetOther on the push namespace and written under
		/// that namespace's Other() name, the same name that leads ElementOrder.
		/// </summary>
		public XElement ProviderBatch
		{
			get => GetOther(XPushNames.Namespace);
			set => Set(XPushNames.Namespace.Other(), value);

		}

		public string ProviderName
		{
			get => Get<string>(ProviderNameName);
			set => Set(ProviderNameName, value);
		}

		private static readonly XName ProviderNameName = "provider";

		public XPushRecipients Recipients
		{
			get => Get<XPushRecipients>();
			set => Set(value);
		}

		public string Status
		{
			get => Get<string>(StatusName);
			set => Set(StatusName, value);
		}

		private static readonly XName StatusName = "status";

		public string Error
		{
			get => GetElem<string>(ErrorName);
			set => SetElem(ErrorName, value);
		}

		private static readonly XName ErrorName = XPushNames.Namespace.GetName("error");

		/// <summary>
		/// Child order: provider payload first, then recipients, then the error element.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XPushNames.Namespace.Other(),
			XPushRecipients.XName,
			ErrorName
		};

		/// <summary>
		/// Only service, push id, batch id and status must be present; application, platform,
		/// provider, recipients and error may be missing.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(ServiceId), ServiceId);
			Argument.IsNotNull(nameof(PushId), PushId);
			Argument.IsNotNull(nameof(Id), Id);
			Argument.IsNotNull(nameof(Status), Status);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("batch");
	}
}
