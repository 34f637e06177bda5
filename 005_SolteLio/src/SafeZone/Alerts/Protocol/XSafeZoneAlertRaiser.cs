/*
 * Models the raiser element of an alert: a data form with the raiser's details, followed by tags.
 * The same form can be reached as a raw XDataForm, as typed Fields, or by implicit conversion. The
 * group id properties read from the tags and treat missing tags as empty.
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
    public class XSafeZoneAlertRaiser : XFragment<XSafeZoneAlertRaiser>
    {
        /// <summary>
        /// Sets the child order: the data form comes before the tags.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = new[]
        {
            XDataForm.XName,
            XTags.XName,
        };

        public static readonly XName XName = XSafeZoneAlertNames.Namespace.GetName("raiser");

        public static explicit operator XSafeZoneAlertRaiser(XElement value)
            => Cast(value);

        /// <summary>
        /// Converting a null raiser gives a null form instead of throwing.
        /// </summary>
        public static implicit operator XDataForm(
            XSafeZoneAlertRaiser value) => value?.DataForm;

        public XDataForm DataForm
        {
            get => Get<XDataForm>();
            set => Set(value);
        }

        /// <summary>
        /// Reads and writes the same data form as DataForm, viewed as typed fields. It relies on a
        /// explicit conversion from this raiser, as a fragment, to the fields type.
        /// </summary>
        [JsonProperty("x.fields")]
        public XSafeZoneAlertRaiserFormFields Fields
        {
            get => (XSafeZoneAlertRaiserFormFields)(XFragment)this;
            set => Set<XDataForm>(value);
        }

        public XTags Tags
        {
            get => Get<XTags>(); 
            set => Set(value);
        }
        
        /// <summary>
        /// Falls back to the shared empty tag set, so the group lookups below are not given a null
        /// tag set when no tags are stored.
        /// </summary>
        public XTags TagsOrEmpty => Tags ?? XTags.Empty;

        public IEnumerable<XStringId> GroupIds => 
            Users.Protocol.XTagsExtensions.GetUserGroupIds(TagsOrEmpty);

        /// <summary>
        /// Uses the same lookup as GroupIds, but with its extra flag set to true.
        /// </summary>
        public IEnumerable<XStringId> CustomGroupIds => 
            Users.Protocol.XTagsExtensions.GetUserGroupIds(TagsOrEmpty, true);
    }
}
