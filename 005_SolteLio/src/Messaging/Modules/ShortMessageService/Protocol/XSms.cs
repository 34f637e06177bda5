/*
 * Maps the SMS protocol's XML elements, all named in the XSmsNames namespace, onto typed wrappers
 * built on XFragment. XSms holds one outgoing message: an XSmsRecipients block, which lists
 * recipients by mobile number or account with optional tags and node, plus one or more XSmsText
 * children. XSmsBatch, XSmsMapping and XSmsDeliveryReceipt carry identifiers that link a message,
 * known by service and sms id, to a batch, a provider and a delivery status. XSmsRegistration,
 * XSmsOptOut and XSmsNode cover number registration, opt-out hashes and node data forms. Every
 * property reads or writes values on the wrapped element through the base Get and Set helpers, and
 * each ArgumentValidate override states which of those values must be present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Telephony;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.ShortMessageService.Protocol
{
	public class XSms : XFragment<XSms>
	{
		public const string JName = "sms_message";

		public static readonly XName XName = XSmsNames.Namespace.GetName("sms");

		private static readonly XName ServiceIdName = (XName)"service";

		private static readonly XName IdName = (XName)"id";

		private static readonly XName SenderIdName = (XName)"sender";

		private static readonly XName StatusName = (XName)"status";

		/// <summary>
		/// Recipients come before texts in this order. The field is marked UsedImplicitly because
		/// no code in this class reads it directly.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = new XName[2]
		{
			XSmsRecipients.XName,
			XSmsText.XName
		};

		public static explicit operator XSms(XElement value)
		{
			return XFragment<XSms>.Cast(value);
		}

		public XServerId ServiceId
		{
			get
			{
				return Get<XServerId>(ServiceIdName);
			}
			set
			{
				Set(ServiceIdName, value);
			}
		}

		public XStringId Id
		{
			get
			{
				return Get<XStringId>(IdName);
			}
			set
			{
				Set(IdName, value);
			}
		}

		public XSmsRecipients Recipients
		{
			get
			{
				return Get<XSmsRecipients>();
			}
			set
			{
				Set(value);
			}
		}

		public XBareId SenderId
		{
			get
			{
				return Get<XBareId>(SenderIdName);
			}
			set
			{
				Set(SenderIdName, value);
			}
		}

		public string Status
		{
			get
			{
				return Get<string>(StatusName);
			}
			set
			{
				Set(StatusName, value);
			}
		}

		/// <summary>
		/// A message may carry several XSmsText children. The getter returns all of them, and the
		/// setter takes the whole sequence at once.
		/// </summary>
		public IEnumerable<XSmsText> Texts
		{
			get
			{
				return GetAll<XSmsText>();
			}
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// A message needs a recipients block and at least one text. Each text then runs its own
		/// validation with the same context, so one invalid text fails the whole message.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("Recipients", Recipients);
			Argument.IsNotEmpty("Texts", Texts);
			Texts.ForEach(delegate(XSmsText x)
			{
				x.ArgumentValidate(context);
			});
			Argument.IsNotNull("Recipients", Recipients);
		}
	}
	/// <summary>
	/// Records one batch for a message. ServiceId and SmsId identify the message, Id identifies the
	/// batch, and the record also holds the provider name, a provider-specific element, a status
	/// and an optional error text.
	/// </summary>
	public class XSmsBatch : XFragment<XSmsBatch>
	{
		public const string JName = "sms_batch";

		public static readonly XName XName = XSmsNames.Namespace.GetName("batch");

		private static readonly XName ServiceIdName = (XName)"service";

		private static readonly XName SmsIdName = (XName)"sms";

		private static readonly XName IdName = (XName)"id";

		private static readonly XName ProviderNameName = (XName)"provider";

		private static readonly XName StatusName = (XName)"status";

		private static readonly XName ErrorName = XSmsNames.Namespace.GetName("error");

		/// <summary>
		/// The provider-specific element comes first, in the Other() slot of the SMS namespace that
		/// the ProviderBatch setter also writes. Recipients follow, then the error element.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = new XName[3]
		{
			XSmsNames.Namespace.Other(),
			XSmsRecipients.XName,
			ErrorName
		};

		public static explicit operator XSmsBatch(XElement value)
		{
			return XFragment<XSmsBatch>.Cast(value);
		}

		public XServerId ServiceId
		{
			get
			{
				return Get<XServerId>(ServiceIdName);
			}
			set
			{
				Set(ServiceIdName, value);
			}
		}

		public XStringId SmsId
		{
			get
			{
				return Get<XStringId>(SmsIdName);
			}
			set
			{
				Set(SmsIdName, value);
			}
		}

		public XStringId Id
		{
			get
			{
				return Get<XStringId>(IdName);
			}
			set
			{
				Set(IdName, value);
			}
		}

		/// <summary>
		/// The getter reads the element through GetOther on the SMS namespace. The setter writes it
		/// into the same Other() slot that ElementOrder puts first.
		/// </summary>
		public XElement ProviderBatch
		{
			get
			{
				return GetOther(XSmsNames.Namespace);
			}
			set
			{
				Set(XSmsNames.Namespace.Other(), value);
			}
		}

		public XStringId ProviderName
		{
			get
			{
				return Get<XStringId>(ProviderNameName);
			}
			set
			{
				Set(ProviderNameName, value);
			}
		}

		public XSmsRecipients Recipients
		{
			get
			{
				return Get<XSmsRecipients>();
			}
			set
			{
				Set(value);
			}
		}

		public string Status
		{
			get
			{
				return Get<string>(StatusName);
			}
			set
			{
				Set(StatusName, value);
			}
		}

		/// <summary>
		/// Error is kept as the text of a child element in the SMS namespace, read and written
		/// through GetElem and SetElem. The other scalar values here use unqualified names through
		/// Get and Set.
		/// </summary>
		public string Error
		{
			get
			{
				return GetElem<string>(ErrorName);
			}
			set
			{
				SetElem(ErrorName, value);
			}
		}

		/// <summary>
		/// ServiceId, SmsId and Id must be set and Status must be non-empty. Recipients,
		/// ProviderBatch, ProviderName and Error are not checked.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("ServiceId", ServiceId);
			Argument.IsNotNull("SmsId", SmsId);
			Argument.IsNotNull("Id", Id);
			Argument.IsNotEmpty("Status", Status);
		}
	}
	/// <summary>
	/// A delivery report for one message to one mobile number, tied to the service, the sms id and
	/// the user account, with a status, a timestamp and the provider's own receipt element.
	/// </summary>
	public class XSmsDeliveryReceipt : XFragment<XSmsDeliveryReceipt>
	{
		public const string JName = "sms_delivery_receipt";

		public static readonly XName XName = XSmsNames.Namespace.GetName("delivery-receipt");

		private static readonly XName ServiceIdName = (XName)"service";

		private static readonly XName MobileNumberName = (XName)"mobile";

		private static readonly XName SmsIdName = (XName)"sms";

		private static readonly XName StatusName = (XName)"status";

		private static readonly XName TimestampName = (XName)"timestamp";

		private static readonly XName UserIdName = (XName)"user";

		public static explicit operator XSmsDeliveryReceipt(XElement value)
		{
			return XFragment<XSmsDeliveryReceipt>.Cast(value);
		}

		public XServerId ServiceId
		{
			get
			{
				return Get<XServerId>(ServiceIdName);
			}
			set
			{
				Set(ServiceIdName, value);
			}
		}

		public XStringId SmsId
		{
			get
			{
				return Get<XStringId>(SmsIdName);
			}
			set
			{
				Set(SmsIdName, value);
			}
		}

		public XAccountId UserId
		{
			get
			{
				return Get<XAccountId>(UserIdName);
			}
			set
			{
				Set(UserIdName, value);
			}
		}

		public PhoneNumber MobileNumber
		{
			get
			{
				return Get<PhoneNumber>(MobileNumberName);
			}
			set
			{
				Set(MobileNumberName, value);
			}
		}

		/// <summary>
		/// Returns the first child element whatever its name, or null when the receipt has no
		/// children. The getter does not filter by namespace or name.
		/// </summary>
		public XElement ProviderReceipt
		{
			get
			{
				return Element.Elements().FirstOrDefault();
			}
			set
			{
				Set(value);
			}
		}

		public string Status
		{
			get
			{
				return Get<string>(StatusName);
			}
			set
			{
				Set(StatusName, value);
			}
		}

		/// <summary>
		/// Nullable, so a missing timestamp reads as null, which ArgumentValidate then rejects.
		/// </summary>
		public DateTimeOffset? Timestamp
		{
			get
			{
				return Get<DateTimeOffset?>(TimestampName);
			}
			set
			{
				Set(TimestampName, value);
			}
		}

		/// <summary>
		/// Service, sms id, user, mobile number and timestamp are required. Status and
		/// ProviderReceipt are not checked.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("ServiceId", ServiceId);
			Argument.IsNotNull("SmsId", SmsId);
			Argument.IsNotNull("UserId", UserId);
			Argument.IsNotNull("MobileNumber", MobileNumber);
			Argument.IsNotNull("Timestamp", Timestamp);
		}
	}
	/// <summary>
	/// Links a message, known by service and sms id, to a batch id and to the provider's name and
	/// the provider's own id for it.
	/// </summary>
	public class XSmsMapping : XFragment<XSmsMapping>
	{
		public const string JName = "sms_mapping";

		public static readonly XName XName = XSmsNames.Namespace.GetName("mapping");

		private static readonly XName BatchIdName = (XName)"batch";

		private static readonly XName ProviderIdName = (XName)"provider-id";

		private static readonly XName ProviderNameName = (XName)"provider-name";

		private static readonly XName ServiceIdName = (XName)"service";

		private static readonly XName SmsIdName = (XName)"sms";

		public static explicit operator XSmsMapping(XElement value)
		{
			return XFragment<XSmsMapping>.Cast(value);
		}

		public XServerId ServiceId
		{
			get
			{
				return Get<XServerId>(ServiceIdName);
			}
			set
			{
				Set(ServiceIdName, value);
			}
		}

		public XStringId SmsId
		{
			get
			{
				return Get<XStringId>(SmsIdName);
			}
			set
			{
				Set(SmsIdName, value);
			}
		}

		public XStringId BatchId
		{
			get
			{
				return Get<XStringId>(BatchIdName);
			}
			set
			{
				Set(BatchIdName, value);
			}
		}

		public XStringId ProviderName
		{
			get
			{
				return Get<XStringId>(ProviderNameName);
			}
			set
			{
				Set(ProviderNameName, value);
			}
		}

		public string ProviderId
		{
			get
			{
				return Get<string>(ProviderIdName);
			}
			set
			{
				Set(ProviderIdName, value);
			}
		}

		/// <summary>
		/// This validator goes through Validate.Argument and requires ServiceId to pass IsBare, not
		/// just to be non-null. The other four values must be non-null.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Validate.Argument.IsBare("ServiceId", ServiceId);
			Validate.Argument.IsNotNull("SmsId", SmsId);
			Validate.Argument.IsNotNull("BatchId", BatchId);
			Validate.Argument.IsNotNull("ProviderName", ProviderName);
			Validate.Argument.IsNotNull("ProviderId", ProviderId);
		}
	}
	/// <summary>
	/// Every element name in this file is built on this namespace. The value names declared with a
	/// plain string cast carry no namespace.
	/// </summary>
	public static class XSmsNames
	{
		public static readonly XNamespace Namespace = (XNamespace)"urn:intrinsic:x:sms";
	}
	/// <summary>
	/// Associates a data form with a service and a node id.
	/// </summary>
	public class XSmsNode : XFragment<XSmsNode>
	{
		public const string JName = "sms_node";

		public static readonly XName XName = XSmsNames.Namespace.GetName("node");

		private static readonly XName ServiceIdName = (XName)"service";

		private static readonly XName IdName = (XName)"id";

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = new XName[1] { XDataForm.XName };

		public static explicit operator XSmsNode(XElement value)
		{
			return XFragment<XSmsNode>.Cast(value);
		}

		/// <summary>
		/// Lets a node be used wherever an XDataForm is expected. Because of the null-conditional
		/// access, a null node converts to null rather than throwing.
		/// </summary>
		public static implicit operator XDataForm(XSmsNode value)
		{
			return value?.DataForm;
		}

		public XServerId ServiceId
		{
			get
			{
				return Get<XServerId>(ServiceIdName);
			}
			set
			{
				Set(ServiceIdName, value);
			}
		}

		public XDataForm DataForm
		{
			get
			{
				return Get<XDataForm>();
			}
			set
			{
				Set(value);
			}
		}

		public XStringId Id
		{
			get
			{
				return Get<XStringId>(IdName);
			}
			set
			{
				Set(IdName, value);
			}
		}

		/// <summary>
		/// Only Id and DataForm are required; ServiceId is not checked.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("Id", Id);
			Argument.IsNotNull("DataForm", DataForm);
		}
	}
	/// <summary>
	/// An opt-out carries just a hash string, and this class defines no ArgumentValidate override.
	/// </summary>
	public class XSmsOptOut : XFragment<XSmsOptOut>
	{
		public const string JName = "sms_optout";

		public static readonly XName XName = XSmsNames.Namespace.GetName("optout");

		private static readonly XName HashName = (XName)"hash";

		public static explicit operator XSmsOptOut(XElement value)
		{
			return XFragment<XSmsOptOut>.Cast(value);
		}

		public string Hash
		{
			get
			{
				return Get<string>(HashName);
			}
			set
			{
				Set(HashName, value);
			}
		}
	}
	/// <summary>
	/// One recipient, addressed by a mobile number, a user account or both, with an optional
	/// language in xml:lang.
	/// </summary>
	public class XSmsRecipient : XFragment<XSmsRecipient>
	{
		public static readonly XName XName = XSmsNames.Namespace.GetName("recipient");

		private static readonly XName MobileNumberName = (XName)"mobile";

		private static readonly XName UserIdName = (XName)"user";

		public static explicit operator XSmsRecipient(XElement value)
		{
			return XFragment<XSmsRecipient>.Cast(value);
		}

		public bool HasLanguage => Language != null;

		/// <summary>
		/// HasMobileNumber and HasUserId read the raw string instead of converting it to
		/// PhoneNumber or XAccountId. They only test that the value is present and do not parse it.
		/// </summary>
		public bool HasMobileNumber => Get<string>(MobileNumberName) != null;

		public bool HasUserId => Get<string>(UserIdName) != null;

		public string Language
		{
			get
			{
				return Get<string>(SolteLio.Xml.Linq.XNames.XmlLang);
			}
			set
			{
				Set(SolteLio.Xml.Linq.XNames.XmlLang, value);
			}
		}

		public PhoneNumber MobileNumber
		{
			get
			{
				return Get<PhoneNumber>(MobileNumberName);
			}
			set
			{
				Set(MobileNumberName, value);
			}
		}

		public XAccountId UserId
		{
			get
			{
				return Get<XAccountId>(UserIdName);
			}
			set
			{
				Set(UserIdName, value);
			}
		}
	}
	/// <summary>
	/// A recipients block with an optional node id, any number of XSmsRecipient children and then
	/// optional tags, in the order ElementOrder lists.
	/// </summary>
	public class XSmsRecipients : XFragment<XSmsRecipients>
	{
		public static readonly XName XName = XSmsNames.Namespace.GetName("recipients");

		private static readonly XName NodeIdName = (XName)"node";

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = new XName[2]
		{
			XSmsRecipient.XName,
			XTags.XName
		};

		public static explicit operator XSmsRecipients(XElement value)
		{
			return XFragment<XSmsRecipients>.Cast(value);
		}

		public XStringId NodeId
		{
			get
			{
				return Get<XStringId>(NodeIdName);
			}
			set
			{
				Set(NodeIdName, value);
			}
		}

		public IEnumerable<XSmsRecipient> Recipients
		{
			get
			{
				return GetAll<XSmsRecipient>();
			}
			set
			{
				Set(value);
			}
		}

		public XTags Tags
		{
			get
			{
				return Get<XTags>();
			}
			set
			{
				Set(value);
			}
		}
	}
	/// <summary>
	/// Registers or unregisters a mobile number for a user on a service, with an optional language.
	/// </summary>
	public class XSmsRegistration : XFragment<XSmsRegistration>
	{
		public const string JName = "sms_registration";

		public static readonly XName XName = XSmsNames.Namespace.GetName("registration");

		private static readonly XName ServiceIdName = (XName)"service";

		private static readonly XName UserIdName = (XName)"user";

		private static readonly XName MobileNumberName = (XName)"mobile";

		private static readonly XName IsUnregisterName = XSmsNames.Namespace.GetName("unregister");

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = new XName[1] { IsUnregisterName };

		public static explicit operator XSmsRegistration(XElement value)
		{
			return XFragment<XSmsRegistration>.Cast(value);
		}

		public XServerId ServiceId
		{
			get
			{
				return Get<XServerId>(ServiceIdName);
			}
			set
			{
				Set(ServiceIdName, value);
			}
		}

		public XAccountId UserId
		{
			get
			{
				return Get<XAccountId>(UserIdName);
			}
			set
			{
				Set(UserIdName, value);
			}
		}

		/// <summary>
		/// The flag is true only when an unregister child element exists. The setter passes
		/// ElementOrder, the element name and the flag to SetExists, so the element is added or
		/// dropped within that ordering.
		/// </summary>
		public bool IsUnregister
		{
			get
			{
				return Element.Element(IsUnregisterName) != null;
			}
			set
			{
				SetExists(ElementOrder, IsUnregisterName, value);
			}
		}

		public string Language
		{
			get
			{
				return Get<string>(SolteLio.Xml.Linq.XNames.XmlLang);
			}
			set
			{
				Set(SolteLio.Xml.Linq.XNames.XmlLang, value);
			}
		}

		public PhoneNumber MobileNumber
		{
			get
			{
				return Get<PhoneNumber>(MobileNumberName);
			}
			set
			{
				Set(MobileNumberName, value);
			}
		}

		/// <summary>
		/// Service, user and mobile number are required. Language and IsUnregister are optional.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull("ServiceId", ServiceId);
			Argument.IsNotNull("UserId", UserId);
			Argument.IsNotNull("MobileNumber", MobileNumber);
		}
	}
}
