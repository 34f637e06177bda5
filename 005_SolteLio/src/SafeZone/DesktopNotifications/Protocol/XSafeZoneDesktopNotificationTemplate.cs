/*
 * Wraps a template element that holds a data form plus an id, name, description and SafeZone
 * server id. An implicit conversion lets a template be used wherever a data form is expected.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	/// <summary>
	/// A template stanza contains a form in
	/// conjunction with metadata used to populate a
	/// certain template that is configured on the server
	/// according to this form.
	/// </summary>
	public class XSafeZoneDesktopNotificationTemplate : XFragment<XSafeZoneDesktopNotificationTemplate>
	{
		public const string JName = "szdesktopnotify_template";

		[UsedImplicitly] private static readonly XName[] ElementOrder = {XDataForm.XName, XTags.XName};

		private static readonly XName IdName = "id";
		private static readonly XName NameName = "name";
		private static readonly XName DescriptionName = "description";
		private static readonly XName SafeZoneIdName = "safezone";

		public static readonly XName XName = XSafeZoneDesktopNotificationNames.Namespace.GetName("template");

		public static explicit operator XSafeZoneDesktopNotificationTemplate(XElement value) =>
			Cast(value);

		/// <summary>
		/// The null-conditional access turns a null template into a null form instead of throwing.
		/// Otherwise the result is whatever DataForm reads.
		/// </summary>
		public static implicit operator XDataForm(XSafeZoneDesktopNotificationTemplate value) =>
			value?.DataForm;

		public XDataForm DataForm
		{
			// Unlike the other members, the form is read and written by its type alone, with no
			// separate name key.
			get => Get<XDataForm>();
			set => Set(value);
		}

		/// <summary>
		/// Id is a plain string here, whereas the status fragment types its id as XStringId.
		/// </summary>
		public string Id
		{
			get => Get<string>(IdName);
			set => Set(IdName, value);
		}

		public string Name
		{
			get => Get<string>(NameName);
			set => Set(NameName, value);
		}

		public string Description
		{
			get => Get<string>(DescriptionName);
			set => Set(DescriptionName, value);
		}

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}
	}
}
