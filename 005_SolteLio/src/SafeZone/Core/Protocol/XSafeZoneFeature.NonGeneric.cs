using PostSharp.Patterns.Contracts;
namespace SolteLio.SafeZone.Core.Protocol
{
    using SolteLio.Linq;
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.Messaging.Modules.Tags.Protocol;
    using SolteLio.Net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// The &lt;feature/&gt; element represents a SafeZone feature.  Features are
    /// typically identified by their name and SafeZone ID then carry a set of properties.
    ///
    /// In order to support configuration of all features generically, a <see cref="XDataForm"/> property is always provided.
    /// </summary>
    public class XSafeZoneFeature : XFragment<XSafeZoneFeature>
    {
        /// <summary>
        /// Key used when the feature appears in JSON rather than XML.
        /// </summary>
        public const string JName = "sz_feature";

        /// <summary>
        /// Name suffixes that mark a feature's class; they are tested with EndsWith, so the suffix
        /// must come last in the name.
        /// </summary>
        public const string InternalSuffix = ":internal";
        public const string PrivilegedSuffix = ":privileged";

        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("feature");

        private static readonly XName NameName = "name";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName VersionName = "ver";

        public static explicit operator XSafeZoneFeature(XElement value)
        {
            return Cast(value);
        }

        public static implicit operator XDataForm(XSafeZoneFeature value)
        {
            return value?.DataForm;
        }

        /// <summary>
        /// A feature counts as empty when it has no child elements, or when its only child is a
        /// data form with no fields. Attributes such as name and version are ignored, so a named
        /// feature can still be empty.
        /// </summary>
        public static bool IsEmpty([NotNull] XSafeZoneFeature feature)
        {
            // Throws if feature is null, because of the NotNull contract.
            if(feature.Element.Elements().IsEmpty())
            {
                return true;
            }
            else if (feature.Element.Elements().IsCountEqualTo(1) && feature.DataForm != null &&
                     feature.DataForm.Fields.IsEmpty())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Get/Set the SafeZone ID attribute.
        /// </summary>
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        /// <summary>
        /// Get/Set the Name of the feature.
        /// </summary>
        public XStringId Name
        {
            get { return Get<XStringId>(NameName); }
            set { Set(NameName, value); }
        }

        /// <summary>
        /// Unlike the other suffixes, ":controlled" has no constant. All three checks throw when
        /// Name is null.
        /// </summary>
        public bool IsControlled
        {
            get { return Name.EndsWith(":controlled"); }
        }

        public bool IsInternal
        {
            get { return Name.EndsWith(InternalSuffix); }
        }

        public bool IsPrivileged
        {
            get { return Name.EndsWith(PrivilegedSuffix); }
        }

        /// <summary>
        /// Get/Set the Version of the feature.
        /// </summary>
        public string Version
        {
            get { return Get<string>(VersionName); }
            set { Set(VersionName, value); }
        }

        /// <summary>
        /// Returns the XDataForm child.
        /// </summary>
        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Returns overrides of the feature configuration for specific tags.
        /// </summary>
        public IEnumerable<XSafeZoneOverride> Overrides
        {
            get { return Get<XSafeZoneOverrides>()?.Overrides ?? Enumerable.Empty<XSafeZoneOverride>(); }
            // An empty or null sequence removes the overrides element altogether instead of
            // writing an empty one, so a round trip yields an empty sequence, never a null one.
            set { Set(value != null && !value.IsEmpty() ? new XSafeZoneOverrides { Overrides = value } : (XSafeZoneOverrides)null); }
        }

        /// <summary>
        /// SafeZoneId is optional here, but Name is required.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            if(SafeZoneId != null)
            {
                Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            }

            Argument.IsNotNull(nameof(Name), Name);
        }

        /// <summary>
        /// Filters lazily; overrides are evaluated against the tags only when the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<XSafeZoneOverride> OverridesFor(XTags tags)
        {
            return Overrides.Where(x => x.AppliesTo(tags));
        }
    }
}
