/*
 * Supplies localized strings by reflecting over a resource class supplied in settings. A member
 * name is looked up as an int field of that type, and the field's value is used as an Android
 * string resource id. Each of the three Google Play Services checker properties passes its own
 * name to GetLocalizedString.
 */
using System;
using System.Linq;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;

#nullable enable

namespace SolteLio.Applications.SafeTrans.Services.Android
{
    public class AndroidSafeTransI18nServiceSettings : Settings
    {
        [Preserve]
        public AndroidSafeTransI18nServiceSettings([NotNull] Type stringResourceType)
        {
            StringResourceType = stringResourceType;
        }

        public Type StringResourceType { get; }
    }

    public class AndroidSafeTransI18nService : SafeTransI18nService, IGooglePlayServicesCheckerI18nService
    {
        readonly AndroidSafeTransI18nServiceSettings _settings;

        [Preserve]
        public AndroidSafeTransI18nService([NotNull] AndroidSafeTransI18nServiceSettings settings)
        {
            _settings = settings.AsSealed();
        }

        /// <summary>
        /// nameof ties the lookup to the property name, so this reads the int field
        /// GooglePlayServicesCheckerOkButton. If the property is renamed without a matching
        /// resource field, it returns an empty string.
        /// </summary>
        public string GooglePlayServicesCheckerOkButton => GetLocalizedString(nameof(GooglePlayServicesCheckerOkButton));

        public string GooglePlayServicesCheckerTitle => GetLocalizedString(nameof(GooglePlayServicesCheckerTitle));

        public string GooglePlayServicesCheckerMessage => GetLocalizedString(nameof(GooglePlayServicesCheckerMessage));

        /// <summary>
        /// A null name or a missing field gives an empty string; a missing field also logs an error.
        /// </summary>
        protected override string GetLocalizedString(string? memberName = null)
        {
            if (memberName is null) return string.Empty;

            // Matching needs an exact, case-sensitive name and the int field type. GetFields
            // returns public fields, which includes public const ints. The whole field list is
            // scanned on every call.
            var fieldInformation = _settings.StringResourceType.GetFields().FirstOrDefault(x => x.FieldType == typeof(int) && x.Name == memberName);
            if (fieldInformation is null)
            {
                Tracer.For(this).Error($"Missing string resource {memberName}");
                return string.Empty;
            }

            // GetValue ignores its target argument for static fields such as consts. A null from
            // GetString becomes an empty string.
            return global::Android.App.Application.Context.GetString((int) fieldInformation.GetValue(_settings.StringResourceType)!) ?? string.Empty;
        }
    }
}
