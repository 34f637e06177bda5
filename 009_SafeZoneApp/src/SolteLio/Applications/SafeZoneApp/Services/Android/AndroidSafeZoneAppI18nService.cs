/*
 * Resolves localized strings on Android by matching a property name to an int field of a
 * configured string resource type. The field's value is used as the resource id for the
 * application context's GetString. The three Google Play services checker properties go through
 * the same lookup as the inherited texts.
 */
using System;
using System.Linq;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;

#nullable enable

namespace SolteLio.Applications.SafeZoneApp.Services.Android
{
    public class AndroidSafeZoneAppI18nServiceSettings : Settings
    {
        [Preserve]
        public AndroidSafeZoneAppI18nServiceSettings([NotNull] Type stringResourceType)
        {
            StringResourceType = stringResourceType;
        }

        public Type StringResourceType { get; }
    }

    public class AndroidSafeZoneAppI18nService : SafeZoneAppI18nService, IGooglePlayServicesCheckerI18nService
    {
        readonly AndroidSafeZoneAppI18nServiceSettings _settings;

        [Preserve]
        public AndroidSafeZoneAppI18nService([NotNull] AndroidSafeZoneAppI18nServiceSettings settings)
        {
            _settings = settings.AsSealed();
        }

        public string GooglePlayServicesCheckerOkButton
        {
            get
            {
                return GetLocalizedString(nameof(GooglePlayServicesCheckerOkButton));
            }
        }

        public string GooglePlayServicesCheckerTitle
        {
            get
            {
                return GetLocalizedString(nameof(GooglePlayServicesCheckerTitle));
            }
        }

        public string GooglePlayServicesCheckerMessage
        {
            get
            {
                return GetLocalizedString(nameof(GooglePlayServicesCheckerMessage));
            }
        }


        /// <summary>
        /// For example, GooglePlayServicesCheckerTitle looks for an int field named
        /// GooglePlayServicesCheckerTitle. A null name gives an empty string with no logging. A
        /// missing field logs an error and also gives an empty string, so callers never receive
        /// null.
        /// </summary>
        protected override string GetLocalizedString(string? propertyName = null)
        {
            if (propertyName is null) return string.Empty;

            // GetFields lists public fields only, and the match is exact and case-sensitive. It
            // must be an int field, like those in the generated Resource classes.
            var fieldInformation = _settings.StringResourceType.GetFields().FirstOrDefault(x => x.FieldType == typeof(int) && x.Name == propertyName);
            if (fieldInformation is null)
            {
                Tracer.For(this).Error($"Missing string resource {propertyName}");
                return string.Empty;
            }

            // The value is read from a static field, so the object passed to GetValue is ignored.
            // A null result from GetString becomes an empty string.
            return global::Android.App.Application.Context.GetString((int) fieldInformation.GetValue(_settings.StringResourceType)!) ?? string.Empty;
        }
    }
}
