/*
 * Renders a password entry with a confirmation box, a strength icon and one shared help label, and
 * writes the password into its XDataField only when both checks pass. OnFinishInflate wires focus,
 * editor-action and text-change handlers on both EditText boxes. Those handlers call
 * ValidatePassword and ValidateConfirm, which switch the tick icons and the help label. A box
 * ignores text changes until it has had a focus change, so text set by DataField or ViewState
 * neither marks the view changed nor shows errors. ValidateAndStore commits the value, and
 * ViewState carries both boxes and IsChanged through a Bundle.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.Common.DataForms;

using SolteLio.Messaging.Modules.DataForms.Protocol;
using Xamarin.Essentials;
using Application = Android.App.Application;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormPasswordInputView : RelativeLayout, IDataFormView
    {
        /// <summary>
        /// Set on the first focus change of the confirm box. Until then ConfirmFieldTextChanged
        /// returns early, so text written from code doesn't flag a change or show errors.
        /// </summary>
        private bool _confirmFieldHasHadFocus;
        /// <summary>
        /// Holds the field shown by this view. It is assigned through DataField and written by
        /// ValidateAndStore, which needs it to be set first.
        /// </summary>
        private XDataField _dataField;
        /// <summary>
        /// Works as the same gate as the confirm flag, but for the password box and its strength
        /// icon.
        /// </summary>
        private bool _passwordFieldHasHadFocus;

        protected DataFormPasswordInputView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public DataFormPasswordInputView(Android.Content.Context context) : base(context) { }
        public DataFormPasswordInputView(Android.Content.Context context, Android.Util.IAttributeSet attributes) : base(context, attributes) { }

        public EditText ConfirmTextField => FindViewById<EditText>(Resource.Id.data_form_password_input_textfield_confirm);
        public ImageView ConfirmValidationTickImageView => FindViewById<ImageView>(Resource.Id.data_form_password_input_textfield_confirm_validation_tick);
        public TextView Label => FindViewById<TextView>(Resource.Id.data_form_password_input_field_name);
        public ImageView PasswordStrengthImageView => FindViewById<ImageView>(Resource.Id.data_form_password_input_strength);
        public EditText PasswordTextField => FindViewById<EditText>(Resource.Id.data_form_password_input_textfield_password);
        public ImageView PasswordValidationTickImageView => FindViewById<ImageView>(Resource.Id.data_form_password_input_textfield_password_validation_tick);
        public TextView ValidationHelpLabel => FindViewById<TextView>(Resource.Id.data_form_password_input_validation_help);

        /// <summary>
        /// Handled = false when the boxes match lets the keyboard action go ahead as normal.
        /// Handled = true consumes it, so the default handling is skipped while the boxes differ.
        /// </summary>
        private void ConfirmFieldEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (ValidateConfirm(true))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs when the box gains or loses focus. Either way it marks the box as touched and shows
        /// the match state at once.
        /// </summary>
        private void ConfirmFieldFocusChanged(object sender, FocusChangeEventArgs e)
        {
            _confirmFieldHasHadFocus = true;
            ValidateConfirm(true);
        }

        private void ConfirmFieldTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!_confirmFieldHasHadFocus)
            {
                return;
            }

            IsChanged = true;
            ValidateConfirm(true);
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            PasswordTextField.FocusChange += PasswordFieldFocusChanged;
            PasswordTextField.EditorAction += PasswordFieldEditorAction;
            PasswordTextField.TextChanged += PasswordFieldTextChanged;
            // Android's automatic state saving is turned off for this box; its text is carried
            // through ViewState instead.
            PasswordTextField.SaveEnabled = false;

            ConfirmTextField.FocusChange += ConfirmFieldFocusChanged;
            ConfirmTextField.EditorAction += ConfirmFieldEditorAction;
            ConfirmTextField.TextChanged += ConfirmFieldTextChanged;
            ConfirmTextField.SaveEnabled = false;

            // Both boxes get the default typeface. PasswordTransformationMethod masks the
            // characters on screen, while Text still returns the plain value.
            PasswordTextField.SetTypeface(Android.Graphics.Typeface.Default, TypefaceStyle.Normal);
            PasswordTextField.TransformationMethod = new PasswordTransformationMethod();

            ConfirmTextField.SetTypeface(Android.Graphics.Typeface.Default, TypefaceStyle.Normal);
            ConfirmTextField.TransformationMethod = new PasswordTransformationMethod();
        }

        private void PasswordFieldEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (ValidatePassword(true))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Password focus changes also recheck the confirmation, because a match depends on both
        /// boxes.
        /// </summary>
        private void PasswordFieldFocusChanged(object sender, FocusChangeEventArgs e)
        {
            _passwordFieldHasHadFocus = true;
            ValidatePassword(true);
            ValidateConfirm(true);
        }

        /// <summary>
        /// The order matters for the shared help label. ValidateConfirm runs after
        /// ValidatePassword, so its result decides the label's final text and visibility. The
        /// strength icon is then recomputed from the new text.
        /// </summary>
        private void PasswordFieldTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!_passwordFieldHasHadFocus)
            {
                return;
            }

            IsChanged = true;
            ValidatePassword(true);
            ValidateConfirm(true);
            UpdatePasswordStrengthImageView();
        }

        /// <summary>
        /// The four Show helpers all write the single ValidationHelpLabel, and each overwrites what
        /// the last one put there. Each helper sets only its own tick icon.
        /// </summary>
        private void ShowConfirmFieldError()
        {
            ValidationHelpLabel.Visibility = ViewStates.Visible;
            ValidationHelpLabel.Text = Resources.GetString(Resource.String.validate_password_mismatch);
            ConfirmValidationTickImageView.SetImageResource(Resource.Drawable.ic_error_red_24dp);
        }

        private void ShowConfirmFieldValid()
        {
            ValidationHelpLabel.Text = string.Empty;
            ValidationHelpLabel.Visibility = ViewStates.Gone;
            ConfirmValidationTickImageView.SetImageResource(Resource.Drawable.ic_check_circle_grey_24dp);
        }

        private void ShowPasswordFieldError()
        {
            ValidationHelpLabel.Visibility = ViewStates.Visible;
            ValidationHelpLabel.Text = Resources.GetString(Resource.String.validate_password);
            PasswordValidationTickImageView.SetImageResource(Resource.Drawable.ic_error_red_24dp);
        }

        private void ShowPasswordFieldValid()
        {
            ValidationHelpLabel.Text = string.Empty;
            ValidationHelpLabel.Visibility = ViewStates.Gone;
            PasswordValidationTickImageView.SetImageResource(Resource.Drawable.ic_check_circle_grey_24dp);
        }

        /// <summary>
        /// Gets the strength rating of the current password text and passes it to the overload that
        /// picks the icon.
        /// </summary>
        private void UpdatePasswordStrengthImageView()
        {
            UpdatePasswordStrengthImageView(PasswordFieldStrength.Get(PasswordTextField.Text));
        }

        /// <summary>
        /// Any value outside the four listed cases leaves the current icon unchanged.
        /// </summary>
        private void UpdatePasswordStrengthImageView(PasswordFieldStrengthType passwordStrength)
        {
            switch (passwordStrength)
            {
                case PasswordFieldStrengthType.TooShort:
                    PasswordStrengthImageView.SetImageResource(Resource.Drawable.ic_security_risk);
                    break;
                case PasswordFieldStrengthType.Weak:
                    PasswordStrengthImageView.SetImageResource(Resource.Drawable.ic_security_low);
                    break;
                case PasswordFieldStrengthType.Fair:
                    PasswordStrengthImageView.SetImageResource(Resource.Drawable.ic_security_medium);
                    break;
                case PasswordFieldStrengthType.Strong:
                    PasswordStrengthImageView.SetImageResource(Resource.Drawable.ic_security_high);
                    break;
            }
        }

        /// <summary>
        /// Uses plain string equality, so two empty boxes count as a match. On a match the valid
        /// state is shown even when showFieldErrors is false; the flag only suppresses the error
        /// display.
        /// </summary>
        private bool ValidateConfirm(bool showFieldErrors)
        {
            if (PasswordTextField.Text == ConfirmTextField.Text)
            {
                ShowConfirmFieldValid();
                return true;
            }

            if (showFieldErrors)
            {
                ShowConfirmFieldError();
            }

            return false;
        }

        /// <summary>
        /// The strength rule is decided by PasswordFieldStrength.IsSufficient. As in
        /// ValidateConfirm, showFieldErrors only controls whether a failure is displayed.
        /// </summary>
        private bool ValidatePassword(bool showFieldErrors)
        {
            if (PasswordFieldStrength.IsSufficient(PasswordTextField.Text))
            {
                ShowPasswordFieldValid();
                return true;
            }

            if (showFieldErrors)
            {
                ShowPasswordFieldError();
            }

            return false;
        }

        /// <summary>
        /// Checks the password first. If it fails, the confirmation is neither checked nor shown,
        /// and the field value is cleared to null. If the password passes but the boxes hold
        /// different text, null is again stored and false returned. Only when both checks pass is
        /// the password text stored.
        /// </summary>
        public bool ValidateAndStore(bool showFieldErrors)
        {
            if (!ValidatePassword(showFieldErrors))
            {
                _dataField.SetValue(null);
                return false;
            }

            if (!ValidateConfirm(showFieldErrors))
            {
                _dataField.SetValue(null);
                return false;
            }

            _dataField.SetValue(PasswordTextField.Text);
            return true;
        }


        [NotNull]
        public XDataField DataField
        {
            get => _dataField;

            // Both boxes get the field's first value cast to string, so a prefilled password
            // already matches its confirmation. An empty Values list gives empty boxes. Only the
            // strength icon is refreshed here; the ticks are left unchanged.
            set
            {
                _dataField = value;
                Label.Text = value.Label;

                PasswordTextField.Text = (string)value.Values.FirstOrDefault() ?? string.Empty;
                ConfirmTextField.Text = (string)value.Values.FirstOrDefault() ?? string.Empty;
                UpdatePasswordStrengthImageView();
            }
        }

        /// <summary>
        /// Set by user edits once a box has had focus, or restored from ViewState.
        /// </summary>
        public bool IsChanged { get; set; }
        public View View => this;

        /// <summary>
        /// The getter and setter share the keys "password", "confirm" and "changed", and these must
        /// stay in step.
        /// </summary>
        public Bundle ViewState
        {
            get
            {
                var bundle = new Bundle();
                bundle.PutString("password", PasswordTextField.Text);
                bundle.PutString("confirm", ConfirmTextField.Text);
                bundle.PutBoolean("changed", IsChanged);
                return bundle;
            }

            // A null bundle resets both boxes to empty and the view to unchanged. Errors are shown
            // again only when the restored state was changed, so an untouched form comes back
            // without error marks.
            set
            {
                if (value != null)
                {
                    PasswordTextField.Text = value.GetString("password");
                    ConfirmTextField.Text = value.GetString("confirm");
                    IsChanged = value.GetBoolean("changed");
                }
                else
                {
                    PasswordTextField.Text = string.Empty;
                    ConfirmTextField.Text = string.Empty;
                    IsChanged = false;
                }

                if (IsChanged)
                {
                    ValidatePassword(true);
                    ValidateConfirm(true);
                }
            }
        }
    }
}
