using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Domain;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Core.Protocol
{
    /// <summary>
    /// SafeZone overrides to apply to a SafeZone
    /// </summary>
    [HasInheritedAttribute(typeof(XFragmentValidateAttribute))]
    public class XSafeZoneOverride : XFragment<XSafeZoneOverride>
    {
        public static explicit operator XSafeZoneOverride(XElement value)
        {
            return Cast(value);
        }

        public static implicit operator XDataForm(XSafeZoneOverride value)
        {
            // Null-propagating so a null override converts to a null form instead of throwing.
            return value?.DataForm;
        }

        /// <summary>
        /// The name of the override.  Used for display in SafeZone creation tools
        /// </summary>
        public string Name
        {
            get => Get<string>(NameName);
            set => Set(NameName, value);
        }

        /// <summary>
        /// The DataForm to apply for the override
        /// </summary>
        public XDataForm DataForm
        {
            get => Get<XDataForm>();
            set => Set(value);
        }

        /// <summary>
        /// Indicates if a schedule was specified.  Used for security purposes
        /// </summary>
        public bool HasSchedule => HasElem(XSafeZoneSchedules.XName);

        /// <summary>
        /// Other XML elements (non-DataForm) to apply to the SafeZone
        /// </summary>
        public IEnumerable<XElement> OverridingElements
        {
            // Overrides without the wrapper element yield an empty sequence, never null.
            get => Get<XSafeZoneOverrideElements>()?.OverridingElements ?? Enumerable.Empty<XElement>();
            // An empty or null sequence removes the wrapper element entirely, so an empty wrapper
            // is never written.
            set => Set(value?.IsEmpty() == false ? new XSafeZoneOverrideElements { OverridingElements = value } : null);
        }

        /// <summary>
        /// Schedules for which this override applies.  If none are specified,
        /// then the override is apply all times.
        /// </summary>
        public IEnumerable<XSafeZoneSchedule> Schedules
        {
            get => Get<XSafeZoneSchedules>()?.Schedules ?? Enumerable.Empty<XSafeZoneSchedule>();
            // Same rule as OverridingElements: no schedules means no element, which Schedules
            // reads back as empty and HasSchedule as false.
            set => Set(value?.IsEmpty() == false ? new XSafeZoneSchedules { Schedules = value } : null);
        }

        /// <summary>
        /// Tags on which this SafeZone applies.  If none are specified,
        /// the default is to apply to all users (*).
        /// </summary>
        public IEnumerable<XTags> Tags
        {
            get => GetAll<XTags>();
            set => Set(value);
        }

        /// <summary>
        /// Indicates if this override applies to certain tags
        /// </summary>
        /// <param name="tags">The tags to check</param>
        /// <returns>If this override applies to the specified tags</returns>
        public bool AppliesTo(XTags tags)
        {
            // No tags means the override matches every user; otherwise any single tag set that
            // matches is enough.
            return Tags.IsEmpty() || Tags.Any(x => TagsMatcher.IsMatch(tags, x));
        }

        public override void ArgumentValidate(string context)
        {
            // Name is the only required value; an override with no form, elements, tags or
            // schedules still validates.
            Argument.IsNotEmpty(nameof(Name), Name);
        }

        /// <summary>
        /// Child elements are kept in this order when set; the field is read by the base class
        /// rather than in this file.
        /// </summary>
        [UsedImplicitly] private static readonly XName[] ElementOrder = { XDataForm.XName, XSafeZoneOverrideElements.XName, XTags.XName, XSafeZoneSchedules.XName };
        private static readonly XName NameName = "name";
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("override");
    }
}
