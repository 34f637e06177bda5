/*
 * Static helpers that save and restore data-form state in an Android Bundle across recreation. The
 * domain form and each safe-zone form are stored as XML text. Each field view's own ViewState
 * bundle is stored under a key built from a form id and the field name. Safe-zone forms share one
 * nested bundle keyed by safe-zone id, so RestoreSafeZoneFormIds can enumerate them. Each save
 * method pairs with a restore method through a shared key constant. A field's view state is found
 * again only when the same form id is used on both sides.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using Android.OS;
using Android.Runtime;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public static class DataFormStateStore
    {
        /// <summary>
        /// Fixed form id used to key domain-form field view states, so the domain save and restore
        /// methods build matching keys.
        /// </summary>
        private static readonly XServerId DomainFormId = XId.GetServer("soltelio.net");

        private const string DomainFormStateName        = "domain-form";
        private const string FieldViewStateName         = "field-view-state";
        private const string SafeZoneFormCountStateName = "safezone-forms-count";
        private const string SafeZoneFormStateName      = "safezone-forms";
        private const string SafeZoneIdStateName        = "safeZoneId";

        /// <summary>
        /// Returns null when nothing was saved. Otherwise the XML text is parsed and converted to
        /// XDataForm through the explicit conversion.
        /// </summary>
        public static XDataForm RestoreDomainForm([NotNull]Bundle bundle)
        {
            var value = bundle.GetString(DomainFormStateName);

            return value == null
                       ? null
                       : (XDataForm)XElement.Parse(value);
        }

        public static void RestoreDomainViewState(Bundle savedInstanceState, IDataFormView view)
        {
            DataFormStateStore.RestoreViewState(savedInstanceState, DomainFormId, view);
        }

        /// <summary>
        /// Returns null when either the nested bundle or this id's entry is missing.
        /// </summary>
        public static XDataForm RestoreSafeZoneForm([NotNull]Bundle bundle,
                                                    [NotNull]XServerId safezoneId)
        {
            var formBundle = bundle.GetBundle(SafeZoneFormStateName);
            var value      = formBundle?.GetString((string)safezoneId);

            return value == null
                       ? null
                       : (XDataForm)XElement.Parse(value);
        }

        /// <summary>
        /// GetInt returns 0 for an absent key, so a bundle with nothing saved reads as zero forms.
        /// </summary>
        public static int RestoreSafeZoneFormCount([NotNull]Bundle bundle)
        {
            return bundle.GetInt(SafeZoneFormCountStateName);
        }

        /// <summary>
        /// Returns null rather than an empty sequence when no safe-zone form was saved. The
        /// conversion to XServerId runs lazily as the keys are enumerated.
        /// </summary>
        public static IEnumerable<XServerId> RestoreSafeZoneFormIds([NotNull]Bundle bundle)
        {
            var formBundle = bundle.GetBundle(SafeZoneFormStateName);
            return formBundle?.KeySet().Select(x => (XServerId)x);
        }

        public static XServerId RestoreSafeZoneId([NotNull]Bundle bundle)
        {
            return (XServerId)bundle.GetString(SafeZoneIdStateName);
        }

        public static void RestoreViewState([NotNull]Bundle savedInstanceState, [NotNull]XId formId, [NotNull]IDataFormView view)
        {
            // The key has the form field-view-state/{formId}/{field name}. view.DataField must
            // already be set, because its Name is part of the key. A missing entry leaves the view
            // untouched.
            var key = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", FieldViewStateName, formId, view.DataField.Name);

            var viewState = savedInstanceState.GetBundle(key);

            if (viewState != null)
            {
                view.ViewState = viewState;
            }
        }

        public static void SaveDomainForm([NotNull]Bundle          bundle,
                                          [NotNull]XDataForm domainRegistrationForm)
        {
            bundle.PutString(DomainFormStateName, domainRegistrationForm.ToString());
        }

        public static void SaveDomainViewState(Bundle outState, IDataFormView view)
        {
            DataFormStateStore.SaveViewState(outState, DomainFormId, view);
        }

        public static void SaveSafeZoneForm([NotNull]Bundle          bundle,
                                            [NotNull]XServerId        safeZoneId,
                                            [NotNull]XDataForm form)
        {
            // An existing nested bundle is reused, so saving several safe zones accumulates
            // entries, and saving the same id again overwrites its entry. Putting the bundle back
            // is what stores it when it was newly created.
            var formBundle = bundle.GetBundle(SafeZoneFormStateName) ?? new Bundle();

            formBundle.PutString((string)safeZoneId, form.ToString());

            bundle.PutBundle(SafeZoneFormStateName, formBundle);
        }

        public static void SaveSafeZoneFormCount([NotNull]Bundle bundle, [GreaterThanOrEqualTo(0)]int count)
        {
            bundle.PutInt(SafeZoneFormCountStateName, count);
        }

        public static void SaveSafeZoneId([NotNull]Bundle bundle, [NotNull]XServerId safeZoneId)
        {
            bundle.PutString(SafeZoneIdStateName, safeZoneId.ToString());
        }

        public static void SaveSafeZoneViewState([NotNull]Bundle outState, [NotNull]XServerId safeZoneId, [NotNull]IDataFormView view)
        {
            // Same key format as SaveViewState with the safe-zone id as the form id, so
            // RestoreViewState given that id finds the entry.
            var key = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", FieldViewStateName, safeZoneId, view.DataField.Name);

            outState.PutBundle(key, view.ViewState);
        }

        public static void SaveViewState([NotNull]Bundle outState, [NotNull]XId formId, [NotNull]IDataFormView view)
        {
            var key = string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", FieldViewStateName, formId, view.DataField.Name);

            outState.PutBundle(key, view.ViewState);
        }
    }
}
