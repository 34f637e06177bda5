/*
 * Holds one form field as a raw email string the user types, checks it with EmailAddress.TryParse,
 * and gives the base class a parsed EmailAddress value only when the string is non-empty. The
 * Email setter, IsValid and Values all read the same _email field, which InitializeValues, Restore
 * and the setter each overwrite.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Net;
using SolteLio.UI;

namespace SolteLio.Applications.Common.DataForms
{
    /// <summary>
    /// <see cref="ViewModel"/> for a <see cref="DataFieldViewModel">DataField</see> that is typically used to edit
    /// an a <c>DataFormField</c> on the SafeZone that is bound to a <see cref="EmailAddress"/>
    /// </summary>
    public sealed class EmailAddressFieldViewModel : ValidationIndicatorDataFieldViewModel
    {
        private readonly DataFieldViewModelSettings _settings;
        private string _email;

        /// <summary>
        /// Initializes a new instance of the <c><see cref="EmailAddressFieldViewModel"/></c> class
        /// </summary>
        /// <param name="settings">Settings for the <c>EmailAddressFieldViewModel</c></param>
        [Preserve]
        public EmailAddressFieldViewModel([NotNull] DataFieldViewModelSettings settings) : base(settings)
        {
            _settings = settings;

            // Linking Email to Values and IsValid lets a change to the typed text be reported for
            // the derived submit value and for validity as well.
            this.Link(nameof(this.Email), nameof(this.Values));
            this.Link(nameof(this.Email), nameof(this.IsValid));
        }

        #region UI Logic

        public string Email
        {
            get { return _email; }
            set { this.Set(ref _email, value); }
        }

        public string EmailPlaceholder
        {
            get
            {
                // The placeholder text depends only on IsRequired, so a required field and an
                // optional one show different hints.
                return this.IsRequired
                    ? _settings.I18nService.DataFormRequiredPlaceholder
                    : _settings.I18nService.DataFormOptionalPlaceholder;
            }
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

                // An empty optional field passes without any parsing, while an empty required
                // field must still get past TryParse.
                if (string.IsNullOrEmpty(_email) && IsRequired == false)
                {
                    return true;
                }

                return EmailAddress.TryParse(_email, out _);
            }
        }

        /// <inheritdoc/>
        protected override IEnumerable<XDataValue> Values
        {
            get
            {
                if (string.IsNullOrEmpty(_email) == false)
                {
                    // Nothing is yielded for an empty string, so a blank optional field submits
                    // with no value; a non-empty string is parsed here again each time Values is
                    // read.
                    yield return new XDataValue(EmailAddress.Parse(_email));
                }
            }
        }

        /// <inheritdoc/>
        protected override void InitializeValues([NotNull] IEnumerable<XDataValue> values)
        {
            _email = (string)values.FirstOrDefault();
        }

        #endregion

        /// <inheritdoc/>
        public override void Restore([NotNull] IViewModelState state)
        {
            base.Restore(state);

            // The raw text comes back under the same "Email" key that Save writes, so input that
            // does not parse yet is kept.
            _email = state.GetString("Email");
        }

        /// <inheritdoc/>
        public override void Save([NotNull] IViewModelState state)
        {
            base.Save(state);

            state.Set("Email", _email);
        }
    }
}
