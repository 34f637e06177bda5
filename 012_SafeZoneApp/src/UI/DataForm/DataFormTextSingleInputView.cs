/*
 * Renders one text entry for an XDataField, checks it against the field's validation rules, and
 * stores the text in the field when it passes. Assigning DataField fills the label, text, hint,
 * keyboard flags and initial tick state. The EditText handlers then call ValidateField, which
 * switches the tick icon and help label. An empty box on a field that isn't required counts as
 * valid and is stored as null. Text changes are ignored until the box has had a focus change, and
 * ViewState carries the text and IsChanged through a Bundle.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;

using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using Xamarin.Essentials;
using SolteLio.SafeZone.Users.Protocol;
using Application = Android.App.Application;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormTextSingleInputView : LinearLayout, IDataFormView
    {
        private XDataField _dataField;
        /// <summary>
        /// Set on the first focus change. Until then, text changes, including those made by
        /// DataField or ViewState, neither mark the view changed nor run validation.
        /// </summary>
        private bool _hasHadFocus;

        public DataFormTextSingleInputView(Android.Content.Context context) : base(context) { }
        public DataFormTextSingleInputView(Android.Content.Context context, Android.Util.IAttributeSet attributes) : base(context, attributes) { }

        protected DataFormTextSingleInputView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {

        }

        public TextView Label => FindViewById<TextView>(Resource.Id.data_form_text_input_field_name);
        public EditText TextField => FindViewById<EditText>(Resource.Id.data_form_text_field_input);

        /// <summary>
        /// Builds the help label text from the field's validation rules via Describe. Missing rules
        /// or a null description give an empty string.
        /// </summary>
        public string ValidationHelp
        {
            get
            {
                // if the data field isn't required and the text field is empty
                // we won't return a validation message.
                if (!_dataField.IsRequired && string.IsNullOrEmpty(TextField.Text))
                {
                    return string.Empty;
                }

                var validationRules = _dataField.Validate;
                if (validationRules != null)
                {
                    return validationRules.Describe() ?? string.Empty;
                }

                return string.Empty;
            }
        }

        public TextView ValidationHelpLabel => FindViewById<TextView>(Resource.Id.data_form_text_input_field_validation_help);
        public ImageView ValidationTickImageView => FindViewById<ImageView>(Resource.Id.data_form_text_input_field_validation_tick);

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            TextField.TextChanged += OnTextFieldTextChanged;
            TextField.EditorAction += OnTextFieldEditorAction;
            TextField.FocusChange += OnTextFieldFocusChange;
            // Android's own state saving is turned off for the box, and ViewState carries its text
            // instead.
            TextField.SaveEnabled = false;
        }

        /// <summary>
        /// Handled = false lets the keyboard action go ahead when the text is valid. Handled = true
        /// consumes it, so the action does nothing while the text is invalid.
        /// </summary>
        private void OnTextFieldEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (ValidateField(true))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void OnTextFieldFocusChange(object sender, FocusChangeEventArgs e)
        {
            _hasHadFocus = true;
            ValidateField(true);
        }

        private void OnTextFieldTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!_hasHadFocus)
            {
                return;
            }

            IsChanged = true;
            ValidateField(true);
        }

        private void ShowFieldError()
        {
            ValidationHelpLabel.Text = ValidationHelp;
            ValidationHelpLabel.Visibility = ViewStates.Visible;
            ValidationTickImageView.Visibility = ViewStates.Visible;
            ValidationTickImageView.SetImageResource(Resource.Drawable.ic_error_red_24dp);
        }

        /// <summary>
        /// Invisible keeps the tick's space in the layout. The tick is hidden only for an empty
        /// field that isn't required.
        /// </summary>
        private void ShowFieldValid()
        {
            ValidationHelpLabel.Visibility = ViewStates.Gone;

            // if this is a required field, then show the validation icon
            // otherwise, hide it.
            if (_dataField.IsRequired || !string.IsNullOrEmpty(TextField.Text))
            {
                ValidationTickImageView.Visibility = ViewStates.Visible;
                ValidationTickImageView.SetImageResource(Resource.Drawable.ic_check_circle_grey_24dp);
            }
            else
            {
                ValidationTickImageView.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// XValidate.DataForm.IsValid signals failure by throwing XInvalidDataException. Its return
        /// value is ignored, and any other exception propagates. An empty box on a field that isn't
        /// required skips the check: text "" with IsRequired false returns true and hides the tick.
        /// </summary>
        public bool ValidateField(bool showFieldErrors)
        {
            var isOptional = string.IsNullOrEmpty(TextField.Text) && !DataField.IsRequired;

            try
            {
                if (!isOptional)
                    SolteLio.Messaging.XValidate.DataForm.IsValid(_dataField, new XDataValue(TextField.Text));

                ShowFieldValid();
                return true;
            }
            catch (XInvalidDataException)
            {
                if (showFieldErrors)
                {
                    ShowFieldError();
                }

                return false;
            }
        }

        public bool ValidateAndStore(bool showFieldErrors)
        {
            // Uses the same optional rule as ValidateField, checked first, so an empty optional
            // box stores null yet still reports success.
            var fieldIsOptional = string.IsNullOrEmpty(TextField.Text) && !DataField.IsRequired;

            // if it's optional and empty, then there's nothing to store
            if (fieldIsOptional)
            {
                _dataField.SetValue(null);
                return true;
            }

            // OK, we need to worry about the validity of the data
            if (ValidateField(showFieldErrors))
            {
                _dataField.SetValue(TextField.Text);
                return true;
            }
            
            // A failed check clears the field value, so no earlier text stays stored after a
            // failure.
            _dataField.SetValue(null);

            return false;
        }

        /// <summary>
        /// InputTypes.Null is zero, so returning it adds no capitalization flag. Private text, JID
        /// and email-named fields get none; all others capitalize sentences.
        /// </summary>
        private static InputTypes GetAutocapitalizationType(XDataField field)
        {
            switch (field.Type)
            {
                case "text-private":
                case "jid-single":
                    return InputTypes.Null;
            }

            if (field.Name == XSafeZoneUserFields.EmailAddress.Name)
                return InputTypes.Null;

            return InputTypes.TextFlagCapSentences;
        }

        /// <summary>
        /// The field type is checked before the name. Type jid-single and the email-named field get
        /// an email keyboard, and the mobile-phone-named field gets a phone keyboard. Anything else
        /// gets plain text.
        /// </summary>
        private static InputTypes GetKeyboardType(XDataField field)
        {
            switch (field.Type)
            {
                case "jid-single":
                    return InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
            }

            if (field.Name == XSafeZoneUserFields.EmailAddress.Name)
                return InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
            if (field.Name == XSafeZoneUserFields.MobilePhone.Name)
                return InputTypes.ClassPhone;

            return InputTypes.ClassText;
        }

        /// <summary>
        /// Adds the password variation only for text-private fields, which masks the typed text.
        /// </summary>
        private static InputTypes GetSecureTextEntry(XDataField value)
        {
            return value.Type == "text-private" ? InputTypes.TextVariationPassword : InputTypes.Null;
        }

        [NotNull]
        public XDataField DataField
        {
            get => _dataField;

            set
            {
                _dataField = value;
                // The text gets the field's first value cast to string, or empty when there is
                // none. The hint shows the required or optional resource string.
                Label.Text = value.Label;
                TextField.Text = (string)value.Values.FirstOrDefault() ?? string.Empty;

                TextField.Hint = value.IsRequired ? Resources.GetString(Resource.String.required_field) : Resources.GetString(Resource.String.optional_field);

                // Flags are OR-ed together starting from zero. For example, a text-private field
                // yields ClassText | TextFlagNoSuggestions | TextVariationPassword, because its
                // capitalization part is zero.
                var inputTypes = InputTypes.Null;
                inputTypes = inputTypes | GetKeyboardType(value);
                inputTypes = inputTypes | InputTypes.TextFlagNoSuggestions;
                inputTypes = inputTypes | GetAutocapitalizationType(value);
                inputTypes = inputTypes | GetSecureTextEntry(value);
                TextField.InputType = inputTypes;

                // Initial tick visibility follows IsRequired; ValidateField adjusts it later.
                ValidationTickImageView.Visibility = value.IsRequired ? ViewStates.Visible : ViewStates.Invisible;
            }
        }

        public bool IsChanged { get; set; }
        public View View => this;

        public Bundle ViewState
        {
            get
            {
                var bundle = new Bundle();
                bundle.PutString("text", TextField.Text);
                bundle.PutBoolean("changed", IsChanged);
                return bundle;
            }

            // A null bundle resets the view to empty and unchanged. Validation with visible errors
            // runs only when the restored state was changed.
            set
            {
                if (value != null)
                {
                    TextField.Text = value.GetString("text");
                    IsChanged = value.GetBoolean("changed");
                }
                else
                {
                    TextField.Text = string.Empty;
                    IsChanged = false;
                }

                if (IsChanged)
                {
                    ValidateField(true);
                }
            }
        }
    }
}
