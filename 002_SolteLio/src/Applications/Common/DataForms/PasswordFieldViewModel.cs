/*
 * Holds a password and its confirmation and derives strength, validity, indicator states and
 * images from those two strings. The constructor's Link calls pair each input with the computed
 * properties whose getters read it. Values hands only the password to the form. InitializeValues
 * seeds both strings from the form's first value. Save and Restore round-trip both strings through
 * the view-model state under the same keys.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Drawing;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public sealed class PasswordFieldViewModel : DataFieldViewModel
    {
        /// <summary>
        /// Source of the placeholder texts and every indicator and strength image returned below.
        /// </summary>
        private readonly DataFieldViewModelSettings _settings;
        private string _confirm;
        private string _password;

        [Preserve]
        public PasswordFieldViewModel([NotNull] DataFieldViewModelSettings settings)
        {
            _settings = settings.AsSealed();

            // Each Link pairs a property with one whose getter reads it, directly or through
            // another linked property. For example, Password reaches
            // PasswordValidationIndicatorImage through PasswordStrength and
            // PasswordValidationIndicator.
            this.Link(nameof(Password), nameof(IsValid));
            this.Link(nameof(Password), nameof(Values));
            this.Link(nameof(Confirm), nameof(IsValid));
            // IsInitialized is linked to both indicators because each returns None until the field
            // is initialized.
            this.Link(nameof(IsInitialized), nameof(PasswordValidationIndicator));
            this.Link(nameof(Password), nameof(PasswordStrength));
            this.Link(nameof(Password), nameof(PasswordValidationIndicator));
            this.Link(nameof(Password), nameof(ConfirmValidationIndicator));
            this.Link(nameof(PasswordStrength), nameof(IsValid));
            this.Link(nameof(PasswordStrength), nameof(PasswordValidationIndicator));
            this.Link(nameof(PasswordStrength), nameof(PasswordStrengthImage));
            this.Link(nameof(PasswordValidationIndicator), nameof(PasswordValidationIndicatorImage));
            this.Link(nameof(IsInitialized), nameof(ConfirmValidationIndicator));
            this.Link(nameof(Confirm), nameof(ConfirmValidationIndicator));
            this.Link(nameof(ConfirmValidationIndicator), nameof(ConfirmValidationIndicatorImage));
        }

        public string Confirm
        {
            get { return _confirm; }
            set { this.Set(ref _confirm, value); }
        }

        public string ConfirmPlaceholder => _settings.I18nService.DataFormPasswordConfirmPlaceholder;

        /// <summary>
        /// Worked cases: not initialized gives None, and an empty Confirm gives Circle. Confirm
        /// "abc" with Password "abc" gives Tick, and with Password "abd" gives Cross. A non-empty
        /// Confirm with a null Password also gives Cross.
        /// </summary>
        public DataFieldValidationIndicator ConfirmValidationIndicator
        {
            get
            {
                if (!IsInitialized) return DataFieldValidationIndicator.None;
                if (string.IsNullOrEmpty(Confirm)) return DataFieldValidationIndicator.Circle;
                return Confirm == Password
                    ? DataFieldValidationIndicator.Tick
                    : DataFieldValidationIndicator.Cross;
            }
        }

        /// <summary>
        /// True only before initialization, because every other path returns Circle, Tick or Cross.
        /// </summary>
        public bool ConfirmValidationIndicatorHidden => ConfirmValidationIndicator == DataFieldValidationIndicator.None;

        /// <summary>
        /// Circle and None both fall to the default arm and share the image without a tick.
        /// </summary>
        public NImage ConfirmValidationIndicatorImage => ConfirmValidationIndicator switch
        {
            DataFieldValidationIndicator.Cross => _settings.ImageService.DataFormCircleWithCross,
            DataFieldValidationIndicator.Tick => _settings.ImageService.DataFormCircleWithTick,
            _ => _settings.ImageService.DataFormCircleWithoutTick
        };

        /// <summary>
        /// Combines the base check with the strength rule and an exact match between Password and
        /// Confirm.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                if (!base.IsValid) return false;
                // An optional field with an empty password is valid even when Confirm holds text,
                // because the match check is skipped. A required field with an empty password
                // still goes through the strength check.
                if (string.IsNullOrEmpty(Password) && !IsRequired) return true;

                if (!PasswordFieldStrength.IsSufficient(PasswordStrength)) return false;
                // Uses string equality, so the comparison is ordinal and case-sensitive.
                return Confirm == Password;
            }
        }

        public string Password
        {
            get { return _password; }
            set { this.Set(ref _password, value); }
        }

        public string PasswordPlaceholder => _settings.I18nService.DataFormPasswordPlaceholder;

        /// <summary>
        /// Recomputed from _password on every read rather than cached.
        /// </summary>
        public PasswordFieldStrengthType PasswordStrength => PasswordFieldStrength.Get(_password);

        /// <summary>
        /// Any strength other than Strong, Fair or Weak, including too short, shows the too-short
        /// image.
        /// </summary>
        public NImage PasswordStrengthImage => PasswordStrength switch
        {
            PasswordFieldStrengthType.Strong => _settings.ImageService.DataFormPasswordStrong,
            PasswordFieldStrengthType.Fair => _settings.ImageService.DataFormPasswordFair,
            PasswordFieldStrengthType.Weak => _settings.ImageService.DataFormPasswordWeak,
            _ => _settings.ImageService.DataFormPasswordTooShort
        };

        /// <summary>
        /// Follows the same order as ConfirmValidationIndicator, but the last step tests strength
        /// instead of a match.
        /// </summary>
        public DataFieldValidationIndicator PasswordValidationIndicator
        {
            get
            {
                if (!IsInitialized) return DataFieldValidationIndicator.None;
                if (string.IsNullOrEmpty(Password)) return DataFieldValidationIndicator.Circle;

                return PasswordFieldStrength.IsSufficient(PasswordStrength)
                    ? DataFieldValidationIndicator.Tick
                    : DataFieldValidationIndicator.Cross;
            }
        }

        public bool PasswordValidationIndicatorHidden => PasswordValidationIndicator == DataFieldValidationIndicator.None;

        public NImage PasswordValidationIndicatorImage => PasswordValidationIndicator switch
        {
            DataFieldValidationIndicator.Cross => _settings.ImageService.DataFormCircleWithCross,
            DataFieldValidationIndicator.Tick => _settings.ImageService.DataFormCircleWithTick,
            _ => _settings.ImageService.DataFormCircleWithoutTick
        };

        /// <summary>
        /// Yields nothing for a null or empty password, and never yields Confirm.
        /// </summary>
        protected override IEnumerable<XDataValue> Values
        {
            get
            {
                if (!string.IsNullOrEmpty(_password)) yield return new XDataValue(_password);
            }
        }

        protected override void InitializeValues([NotNull] IEnumerable<XDataValue> values)
        {
            // Seeding Confirm with the same value makes a prefilled password pass the match check
            // and show Tick. The fields are assigned directly, so Set is not called.
            _confirm = _password = (string)values.FirstOrDefault();
        }

        public override void Restore([NotNull] IViewModelState state)
        {
            base.Restore(state);
            // Keys come from nameof on the fields, so they equal the keys written by Save.
            _password = state.GetString(nameof(_password));
            _confirm = state.GetString(nameof(_confirm));
        }

        public override void Save([NotNull] IViewModelState state)
        {
            base.Save(state);
            // Both strings are written even when null.
            state.Set(nameof(_password), _password);
            state.Set(nameof(_confirm), _confirm);
        }
    }
}
