/*
 * Wraps an alert entity element made of an optional data form and an optional tag set, and
 * ElementOrder names the order of those two children. Fields gives typed access to the form values
 * by wrapping this fragment itself. The group id properties read user group ids from the tags and
 * treat missing tags as empty.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertEntity : XFragment<XSafeZoneAlertEntity>
	{
		[UsedImplicitly]
		private static readonly XName[] ElementOrder =
		[
			XDataForm.XName,
			XTags.XName
		];

		public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("entity");

		public static explicit operator XSafeZoneAlertEntity([CanBeNull] XElement value)
		{
			return Cast(value);
		}

		public static implicit operator XDataForm([CanBeNull] XSafeZoneAlertEntity value)
		{
			return value?.DataForm;
		}

		public XDataForm DataForm
		{
			get => Get<XDataForm>();
			set => Set(value);
		}

		[JsonProperty("x.fields")]
		public XSafeZoneAlertEntityFormFields Fields
		{
			// The getter wraps this fragment rather than a copy of its form, so each access builds
			// a new wrapper over the live element. The setter stores the form that the given
			// wrapper converts to as this entity's data form.
			get => (XSafeZoneAlertEntityFormFields) (XFragment) this;
			set => Set((XDataForm) value);
		}

		public XTags Tags
		{
			get => Get<XTags>();
			set => Set(value);
		}

		/// <summary>
		/// Falls back to the shared empty tag set, so the group id queries below never run on null
		/// tags.
		/// </summary>
		public XTags TagsOrEmpty => Tags ?? XTags.Empty;

		public IEnumerable<XStringId> GroupIds => TagsOrEmpty.GetUserGroupIds();
		/// <summary>
		/// Same lookup as GroupIds, with built-in groups left out through excludeBuiltin.
		/// </summary>
		public IEnumerable<XStringId> CustomGroupIds => TagsOrEmpty.GetUserGroupIds(excludeBuiltin: true);
	}
}
