/*
 * Edits a mobile phone number as two separate strings, a country code and a national number, and
 * accepts it only when PhoneNumber parses the pair and reports it as mobile. The settings type
 * extends the shared field settings with an event broker so the view model can raise a
 * country-picker event. When the form is loaded, InitializeValues splits an incoming number into
 * country code and national part; when it is read for submission, Values parses the pair back into
 * one PhoneNumber. Save and Restore keep both strings under separate keys.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Applications.Common.DataForms.Events;
using SolteLio.Applications.Services;
using SolteLio.Telephony;
using SolteLio.UI;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Applications.Common.DataForms
{
    /// <summary>
    /// Extra settings needed only by MobilePhoneFieldViewModel; DataFormViewModel builds a new one
    /// for each phone field from its own services.
    /// </summary>
    public class MobilePhoneFieldViewModelSettings : DataFieldViewModelSettings
    {
        /// <summary>
        /// Initializes a new instance of the <c><see cref="MobilePhoneFieldViewModelSettings"/></c> class
        /// </summary>
        /// <param name="i18nService">Value for the <c>I18nService</c> property</param>
        /// <param name="imageService">Value for the <c>ImageService</c> property</param>
        /// <param name="imageSerializerService">Value for the <c>ImageSerializerService</c> property</param>
        /// <param name="eventBrokerService">Value for the <c>EventBrokerService</c> property</param>
        [Preserve]
        public MobilePhoneFieldViewModelSettings([NotNull] IDataFormI18nService i18nService,
            [NotNull] IDataFormImageService imageService, [NotNull] IImageSerializerService imageSerializerService,
            [NotNull] IEventBrokerService eventBrokerService) : base(i18nService, imageService, imageSerializerService)
        {
            this.EventBrokerService = eventBrokerService;
        }

        /// <summary>
        /// Gets the <see cref="IEventBrokerService"/> for intra-app communication
        /// </summary>
        public IEventBrokerService EventBrokerService { get; }
    }

    /// <summary>
    /// <see cref="ViewModel"/> for a <see cref="DataFieldViewModel">DataField</see> that is typically used to edit
    /// an a <c>DataFormField</c> on the SafeZone that is bound to a <see cref="T:PhoneNumber"/>
    /// Telephone Number
    /// </summary>
    public sealed class MobilePhoneFieldViewModel : ValidationIndicatorDataFieldViewModel
    {
        private readonly MobilePhoneFieldViewModelSettings _settings;
        private string _countryCode;
        private string _number;

        [Preserve]
        public MobilePhoneFieldViewModel([NotNull] MobilePhoneFieldViewModelSettings settings) : base(settings)
        {
            _settings = settings.AsSealed();

            // Either string affects both the parsed value and validity, so each is linked to both
            // Values and IsValid.
            this.Link(nameof(this.CountryCode), nameof(this.Values));
            this.Link(nameof(this.CountryCode), nameof(this.IsValid));
            this.Link(nameof(this.Number), nameof(this.Values));
            this.Link(nameof(this.Number), nameof(this.IsValid));
        }

        #region UI Logic

        public string CountryCode
        {
            get { return _countryCode; }
            set { this.Set(ref _countryCode, value); }
        }

        /// <inheritdoc/>
        public override bool IsValid
        {
            get
            {
                if (base.IsValid == false)
                {
                    return false;
                }

                // An empty optional number is valid whatever the country code holds.
                if (string.IsNullOrEmpty(_number) && IsRequired == false)
                {
                    return true;
                }

                if (PhoneNumber.TryParse(_number, _countryCode, out var phoneNumber) == false)
                {
                    return false;
                }

                // A number that parses but whose IsMobile is false is still rejected.
                return phoneNumber.IsMobile;
            }
        }

        public string Number
        {
            get { return _number; }
            set { this.Set(ref _number, value); }
        }

        public string NumberPlaceholder
        {
            get
            {
                return this.IsRequired
                    ? _settings.I18nService.DataFormRequiredPlaceholder
                    : _settings.I18nService.DataFormOptionalPlaceholder;
            }
        }

        /// <summary>
        /// Returns the same text as NumberPlaceholder, chosen by IsRequired.
        /// </summary>
        public string NumberPlaceholderText
        {
            get
            {
                return this.IsRequired
                    ? _settings.I18nService.DataFormRequiredPlaceholder
                    : _settings.I18nService.DataFormOptionalPlaceholder;
            }
        }

        /// <inheritdoc/>
        protected override IEnumerable<XDataValue> Values
        {
            get
            {
                if (string.IsNullOrEmpty(_number) == false)
                {
                    // The pair is parsed again at read time, so Values always reflects the current
                    // CountryCode and Number.
                    yield return new XDataValue(PhoneNumber.Parse(_number, _countryCode));
                }
            }
        }

        /// <inheritdoc/>
        protected override void InitializeValues([NotNull] IEnumerable<XDataValue> values)
        {
            var number = (string) values.FirstOrDefault();
            // The current _countryCode is passed along with the incoming value; a successful parse
            // replaces both strings with the parsed country code and the national number without
            // prefix, so the UI edits them apart.
            if (PhoneNumber.TryParse(number, _countryCode, out var phoneNumber))
            {
                _countryCode = phoneNumber.CountryCode;
                _number = phoneNumber.NationalWithoutPrefix;
            }
            else
            {
                // A value that does not parse is kept as raw text in Number and the country code
                // is left as it was, so the user can correct it.
                _number = number;
            }
        }

        /// <summary>
        /// UI Handler; Raise <c>MobilePhoneFieldCountryPickerPressed</c> to <see cref="IEventBrokerService"/>
        /// </summary>
        public void OnCountryPickerButtonPressed()
        {
            // Only raises the event; this method itself does not change CountryCode.
            _settings.EventBrokerService.EventBroker.Raise(new MobilePhoneFieldCountryPickerPressed());
        }

        #endregion

        /// <inheritdoc/>
        public override void Restore([NotNull] IViewModelState state)
        {
            base.Restore(state);

            // Both raw strings come back under the keys Save writes, so input that has not yet
            // parsed is kept.
            _countryCode = state.GetString("CountryCode");
            _number = state.GetString("Number");
        }

        /// <inheritdoc/>
        public override void Save([NotNull] IViewModelState state)
        {
            base.Save(state);

            state.Set("CountryCode", _countryCode);
            state.Set("Number", _number);
        }
    }
}
