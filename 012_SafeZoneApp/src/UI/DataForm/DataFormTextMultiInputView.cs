/*
 * A multi-line text field for a data-form field that holds several values, one per line. Assigning
 * DataField fills the text by joining the values with newlines. ValidateAndStore splits the text
 * on newlines, checks the values against the field's rules and writes them into the field.
 * Validation runs on focus changes and, once the field has had focus, on each text change,
 * toggling a help label and a marker image. The view is also its own touch listener, so a tall
 * text box can scroll inside a scrolling parent. ViewState carries the raw text and the changed
 * flag across recreation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.SafeZoneApp;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormTextMultiInputView : LinearLayout, IDataFormView, View.IOnTouchListener
    {
        /// <summary>
        /// Used both to join values into text and to split text into values, which keeps the round
        /// trip consistent.
        /// </summary>
        public const char EditTextEol = '\n';

        private XDataField _dataField;
        private bool       _hasHadFocus;

        /// <summary>
        /// For example, the values a, b and c become three lines. No values give an empty string.
        /// </summary>
        private static string DataFieldToEditText(XDataField value)
        {
            var values = value.Values.Select(v => v.Value).ToList();

            if (values.Count == 0)
            {
                return string.Empty;
            }

            var sb = new StringBuilder(values[0]);

            for (var i = 1; i < values.Count; i++)
            {
                sb.Append(EditTextEol);
                sb.Append(values[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Split keeps empty pieces. Empty text gives one empty value, and "a", blank line, "b"
        /// gives three values with an empty middle one.
        /// </summary>
        private static IEnumerable<XDataValue> EditTextToDataField(string value)
        {
            var r = new List<XDataValue>();

            foreach (var v in value.Split(EditTextEol))
            {
                r.Add(new XDataValue(v));
            }

            return r;
        }

        /// <summary>
        /// Constructor used by the Android runtime to wrap an existing Java object.
        /// </summary>
        protected DataFormTextMultiInputView(IntPtr        javaReference,
                                             JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public DataFormTextMultiInputView(Context context)
            : base(context)
        {
        }

        public DataFormTextMultiInputView(Context      context,
                                          IAttributeSet attributes)
            : base(context, attributes)
        {
        }

        public TextView Label =>
            this.FindViewById<TextView>(Resource.Id.data_form_input_multi_text_label);

        [NotNull]
        public XDataField DataField
        {
            get => _dataField;
            set
            {
                _dataField       = value;
                Label.Text       = value.Label;
                TextField.Text   = DataFieldToEditText(value);
                TextField.Hint   = value.IsRequired ? Resources.GetString(Resource.String.new_safe_zone_entities_required_format) : Resources.GetString(Resource.String.new_safe_zone_entities_optional_format);
                // ORs in the no-suggestions flag, keeping whatever other input-type flags the
                // layout set.
                TextField.InputType |= InputTypes.TextFlagNoSuggestions;
                ValidationTickImageView.Visibility = value.IsRequired ? ViewStates.Visible : ViewStates.Invisible;
            }
        }

        public EditText TextField =>
            this.FindViewById<EditText>(Resource.Id.data_form_input_multi_text_text);

        /// <summary>
        /// Empty for an empty optional field, or when the field has no rule or the rule has no
        /// description.
        /// </summary>
        public string ValidationHelp
        {
            get
            {
                if (!_dataField.IsRequired && string.IsNullOrEmpty(TextField.Text))
                {
                    return string.Empty;
                }

                var entityValidation = _dataField.Validate;

                if (entityValidation != null)
                {
                    var description = entityValidation.Describe();
                    return description ?? string.Empty;
                }

                return string.Empty;
            }
        }

        public TextView ValidationHelpLabel =>
            this.FindViewById<TextView>(Resource.Id.data_form_input_multi_text_validation_help_label);

        public ImageView ValidationTickImageView =>
            this.FindViewById<ImageView>(Resource.Id.data_form_input_multi_text_validation_tick_image_view);

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            TextField.TextChanged += OnTextFieldTextChanged;
            TextField.FocusChange += OnTextFieldFocusChange;
            TextField.SetOnTouchListener(this);
            // Android's own text saving is off; ViewState carries the text instead.
            TextField.SaveEnabled = false;
        }

        private void OnTextFieldFocusChange(object sender, FocusChangeEventArgs e)
        {
            // Runs on both gaining and losing focus and validates with errors shown.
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
            // The error state reuses the required-marker image rather than a separate error image.
            ValidationTickImageView.SetImageResource(Resource.Drawable.entity_required);
        }

        private void ShowFieldValid()
        {
            ValidationHelpLabel.Visibility = ViewStates.Gone;

            // Empty optional text hides the marker. Any other case shows the success image.
            if (_dataField.IsRequired || !string.IsNullOrEmpty(TextField.Text))
            {
                ValidationTickImageView.Visibility = ViewStates.Visible;
                ValidationTickImageView.SetImageResource(Resource.Drawable.validation_success);
            }
            else
            {
                ValidationTickImageView.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Failure is signalled by XInvalidDataException. With showFieldErrors false a failure
        /// leaves the indicators as they were, while success always shows the valid state.
        /// </summary>
        public bool ValidateField(bool showFieldErrors)
        {
            try
            {
                XValidate.DataForm.IsValid(_dataField, EditTextToDataField(TextField.Text));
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
            // An empty optional field stores null and succeeds without running the rules. An
            // invalid entry also stores null, so the field never keeps values that failed the
            // check.
            var isNullOrEmpty = string.IsNullOrEmpty(TextField.Text) && !DataField.IsRequired;
            if (isNullOrEmpty)
            {
                _dataField.SetValue(null);
                return true;
            }

            if (ValidateField(showFieldErrors))
            {
                _dataField.SetValue(EditTextToDataField(TextField.Text));
                return true;
            }

            _dataField.SetValue(null);
            return false;
        }

        public bool IsChanged { get; set; }

        public View View => this;

        public Bundle ViewState
        {
            get
            {
                var state = new Bundle();
                state.PutString("text", TextField.Text);
                state.PutBoolean("changed", IsChanged);

                return state;
            }

            set
            {
                if (value != null)
                {
                    TextField.Text = value.GetString("text");
                    // Assigned after Text, so a TextChanged handler firing during that assignment
                    // can't leave IsChanged set.
                    IsChanged      = value.GetBoolean("changed");
                }
                else
                {
                    TextField.Text = string.Empty;
                    IsChanged      = false;
                }

                // Errors are shown again only if the field had been edited before its state was
                // saved.
                if (IsChanged)
                {
                    ValidateField(true);
                }
            }
        }

        /// <summary>
        /// With four or more lines, the parent is asked to stop intercepting touches from Down
        /// until Up or Cancel, so drags scroll the text instead of the parent. The method always
        /// returns false, so the EditText still handles every event.
        /// </summary>
        public bool OnTouch(View v, [NotNull] MotionEvent e)
        {
            if (Parent == null || TextField.LineCount < 4)
            {
                return false; // Keep processing so that content can be scrolled with the text field.
            }

            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    Parent.RequestDisallowInterceptTouchEvent(true);
                    break;

                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    Parent.RequestDisallowInterceptTouchEvent(false);
                    break;
            }

            return false;
        }
    }
}
