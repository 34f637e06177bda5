/*
 * A form field for entering a mobile phone number. It pairs a country spinner with a digits-only
 * text box, parses the two into a PhoneNumber and writes the result into the bound XDataField.
 * Setting DataField, picking a country, typing, changing focus, pressing the editor action key and
 * restoring ViewState all lead to Synchronize. Synchronize runs the form rules and a mobile-number
 * parse. It then either stores the number, normalizes the text and selects its region, or clears
 * the stored value. Both outcomes look up the country adapter built in OnFinishInflate, so
 * inflation has to finish before DataField is assigned. The last parse result is cached in
 * _mobileNumber, and ShowValidation and ValidateAndStore rely on that cache.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.Telephony;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormMobileNumberInputView : LinearLayout, IDataFormView
    {
        /// <summary>
        /// Sorted country list shown in Spinner. GetPosition translates region codes into positions
        /// in this list.
        /// </summary>
        private      TranslatedCountryInfoViewModelAdapter _adapter;
        private      XDataField                            _dataField;
        /// <summary>
        /// Set on the first focus change. Until then OnTextFieldTextChanged ignores text changes,
        /// so text set in code before the user reaches the field neither validates nor marks
        /// IsChanged.
        /// </summary>
        private      bool                                  _hasHadFocus;
        /// <summary>
        /// Result of the last successful parse, or null after a failed one. ShowValidation and
        /// ValidateAndStore treat non-null as valid.
        /// </summary>
        private      PhoneNumber                           _mobileNumber;

        public DataFormMobileNumberInputView(Context context) : base(context) { }
        public DataFormMobileNumberInputView(Context context, IAttributeSet attributes) : base(context, attributes) { }

        public TextView Label =>
            this.FindViewById<TextView>(Resource.Id.data_form_input_mobile_number_label);

        public TextView Conditions =>
            this.FindViewById<TextView>(Resource.Id.data_form_input_mobile_number_conditions);

        [NotNull]
        public XDataField DataField
        {
            get => _dataField;
            set
            {
                _dataField = value;

                Label.Text = value.Label;
                TextField.Hint = value.IsRequired
                                     ? Resources.GetString(Resource.String.new_safe_zone_entities_required_format)
                                     : Resources.GetString(Resource.String.new_safe_zone_entities_optional_format);
                // Restricts typed or pasted input to digits and '+'.
                TextField.SetFilters(new IInputFilter[]
                                     {
                                         new MobilePhoneInputFilter()
                                     });
                // Required fields start with the required marker visible. Optional ones keep it
                // hidden until validated.
                ValidationTickImageView.SetImageResource(Resource.Drawable.entity_required);
                ValidationTickImageView.Visibility = value.IsRequired
                                                         ? ViewStates.Visible
                                                         : ViewStates.Invisible;

                // Only the first stored value is read back. A non-empty value is synchronized with
                // indicators enabled. An empty one is synchronized silently, leaving the markers
                // as set above whatever the outcome.
                var value1 = (string)value.Values.FirstOrDefault();
                var synchronized = !string.IsNullOrEmpty(value1);

                // SelectedCountryCode is whatever the spinner last reported, and may still be null
                // here. A stored value that fails to parse clears the field's value but leaves the
                // text box unchanged.
                Synchronize(SelectedCountryCode, value1, synchronized, synchronized);
            }
        }

        /// <summary>
        /// ISO code of the spinner's current item. OnSpinnerItemSelected and OnValidNumber update
        /// it, and it is passed as the region to PhoneNumber.TryParse.
        /// </summary>
        public string SelectedCountryCode { get; private set; }

        public Spinner Spinner => this.FindViewById<Spinner>(Resource.Id.data_form_input_mobile_number_countryCode);

        public EditText TextField => this.FindViewById<EditText>(Resource.Id.data_form_input_mobile_number_number);

        /// <summary>
        /// Empty for an untouched optional field. If the form rules fail and describe themselves,
        /// that description is returned. Otherwise it falls back to the generic mobile-number
        /// message, which also covers text that passes the rules but isn't a mobile number.
        /// </summary>
        private string ValidationHelp
        {
            get
            {
                if (!_dataField.IsRequired && string.IsNullOrEmpty(TextField.Text))
                {
                    return string.Empty;
                }

                if (!IsDataFieldValid(TextField.Text))
                {
                    var description = _dataField.Validate?.Describe();

                    if (!string.IsNullOrEmpty(description))
                    {
                        return description;
                    }
                }

                return this.Resources.GetString(SolteLio.Applications.SafeZoneApp.Resource.String.should_be_a_valid_mobile_phone_number);
            }
        }

        public TextView ValidationHelpLabel => this.FindViewById<TextView>(Resource.Id.data_form_input_multi_text_validation_help_label);

        public ImageView ValidationTickImageView => this.FindViewById<ImageView>(Resource.Id.data_form_input_multi_text_validation_tick_image_view);

        /// <summary>
        /// IsValid reports failure by throwing XInvalidDataException, so that exception becomes
        /// false. Any other exception propagates.
        /// </summary>
        private bool IsDataFieldValid(string value)
        {
            try
            {
                XValidate.DataForm.IsValid(_dataField, new XDataValue(value));
                return true;
            }
            catch (XInvalidDataException)
            {
                // Do nothing.
            }

            return false;
        }

        protected override void OnFinishInflate()
        {
            // Child views exist only after inflation, so the handlers and the adapter are wired
            // here.
            base.OnFinishInflate();

            TextField.TextChanged += OnTextFieldTextChanged;
            TextField.EditorAction += OnTextFieldEditorAction;
            TextField.FocusChange += OnTextFieldFocusChange;
            // Android's own text saving is turned off; the text survives recreation through
            // ViewState instead.
            TextField.SaveEnabled = false;

            // Regions without a calling code or a display name are dropped. The rest are sorted by
            // display name with a case-sensitive comparer for the current UI culture.
            _adapter = new TranslatedCountryInfoViewModelAdapter(Context,
                                                                 Resource.Layout.view_data_form_mobile_number_area_code_item,
                                                                 PhoneNumber.RegionCodes.Select(x => new CountryInfo(x))
                                                                            .Where(x => !string.IsNullOrEmpty(x.CallingCode) && !string.IsNullOrEmpty(x.DisplayName))
                                                                            .Select(x => new TranslatedCountryInfoViewModel(x))
                                                                            .OrderBy(x => x.CountryInfo.DisplayName, StringComparer.Create(CultureInfo.CurrentUICulture, false))
                                                                            .ToArray());
            _adapter.SetDropDownViewResource(Resource.Layout.view_data_form_mobile_number_area_code_item);
            Spinner.Adapter = _adapter;
            Spinner.ItemSelected += OnSpinnerItemSelected;
        }

        /// <summary>
        /// Clears both the cached number and the field's stored value, so a failed parse never
        /// leaves an earlier number in the form. The spinner is moved to the given region when the
        /// adapter has it.
        /// </summary>
        private void OnInvalidNumber(string selectedRegionCode, string value, bool showValidation)
        {
            SetMobileNumber(null);
            SetDataFieldValue(null);
            SetCountryCode(selectedRegionCode);

            if (showValidation)
            {
                ShowInvalid();
            }
        }

        /// <summary>
        /// A new country re-parses the existing text against that region. With empty text only
        /// SelectedCountryCode changes.
        /// </summary>
        private void OnSpinnerItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var viewModel = _adapter.GetItem(e.Position);
            SelectedCountryCode = viewModel.CountryInfo.IsoCode;

            if (!string.IsNullOrEmpty(TextField.Text))
            {
                Synchronize(SelectedCountryCode, TextField.Text, true, true);
            }
        }

        private void OnTextFieldEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            Synchronize(SelectedCountryCode, TextField.Text, true, true);

            // A successful parse leaves the action unhandled, so the platform's default editor
            // action goes ahead.
            if (_mobileNumber != null)
            {
                e.Handled = false;
                return;
            }

            // Keep the keyboard in place.
            e.Handled = true;
        }

        private void OnTextFieldFocusChange(object sender, FocusChangeEventArgs e)
        {
            // Runs on both gaining and losing focus. Either way it enables text-change validation
            // from then on and validates the current text.
            _hasHadFocus = true;
            Synchronize(SelectedCountryCode, TextField.Text, true, true);
        }

        private void OnTextFieldTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!_hasHadFocus)
            {
                return;
            }

            // Each edit reparses with indicators enabled. A valid parse can rewrite the text,
            // which raises this handler again.
            Synchronize(SelectedCountryCode, TextField.Text, true, true);
            IsChanged = true;
        }

        /// <summary>
        /// The parsed number's region drives the spinner and becomes SelectedCountryCode. The field
        /// stores the number's full ToString form, so a number typed with an international prefix
        /// can switch the country.
        /// </summary>
        private void OnValidNumber(PhoneNumber value, bool showValidation)
        {
            var viewModel = _adapter.GetItem(_adapter.GetPosition(value.RegionCode));

            SetMobileNumber(value);
            SetDataFieldValue(value.ToString());
            SetCountryCode(viewModel.CountryInfo.IsoCode);
            SelectedCountryCode = viewModel.CountryInfo.IsoCode;

            // Rewriting the text raises TextChanged again. This inequality stops the re-entry once
            // the text already holds the national digits. The caret is moved to the end so typing
            // continues after the last digit.
            if (TextField.Text != value.NationalWithoutPrefix)
            {
                SetNationalNumber(value.NationalWithoutPrefix);
                TextField.SetSelection(TextField.Text.Length);
            }

            if (showValidation)
            {
                ShowValid();
            }
        }

        /// <summary>
        /// A region missing from the adapter leaves the spinner where it is. Changing the selection
        /// can raise OnSpinnerItemSelected.
        /// </summary>
        private void SetCountryCode(string regionCode)
        {
            var position = _adapter.GetPosition(regionCode);

            if (position != -1)
            {
                Spinner.SetSelection(position);
            }
        }

        private void SetDataFieldValue(string value)
        {
            _dataField.SetValue(value);
        }

        private void SetMobileNumber(PhoneNumber value)
        {
            _mobileNumber = value;
        }

        private void SetNationalNumber(string value)
        {
            TextField.Text = value;
        }

        /// <summary>
        /// Shows the help text and swaps the marker to the error image.
        /// </summary>
        private void ShowInvalid()
        {
            ValidationHelpLabel.Text = ValidationHelp;
            ValidationHelpLabel.Visibility = ViewStates.Visible;
            ValidationTickImageView.Visibility = ViewStates.Visible;
            ValidationTickImageView.SetImageResource(SolteLio.Applications.SafeZoneApp.Resource.Drawable.validation_error);
        }

        /// <summary>
        /// A required field with empty text hides the marker rather than showing success. Any other
        /// case shows the success image.
        /// </summary>
        private void ShowValid()
        {
            ValidationHelpLabel.Visibility = ViewStates.Gone;

            if (_dataField.IsRequired && string.IsNullOrEmpty(TextField.Text))
            {
                ValidationTickImageView.Visibility = ViewStates.Invisible;
            }
            else
            {
                ValidationTickImageView.Visibility = ViewStates.Visible;
                ValidationTickImageView.SetImageResource(SolteLio.Applications.SafeZoneApp.Resource.Drawable.validation_success);
            }
        }

        /// <summary>
        /// Uses the result cached by the last Synchronize rather than parsing again.
        /// </summary>
        public void ShowValidation()
        {
            if (_mobileNumber != null || (!_dataField.IsRequired && string.IsNullOrEmpty(TextField.Text)))
            {
                // If the number is valid for the specified country, or it's not being used.
                ShowValid();
            }
            else
            {
                ShowInvalid();
            }
        }

        /// <summary>
        /// The two flags choose whether each outcome updates the indicators. Even with both false,
        /// a valid parse still rewrites the text and moves the spinner.
        /// </summary>
        private void Synchronize(string selectedCountryCode,
                                 string     number,
                                 bool       showValidCircle,
                                 bool       showInvalidCircle)
        {
            if (TryParse(number, selectedCountryCode, out var mobileNumber))
            {
                OnValidNumber(mobileNumber, showValidCircle);
            }
            else
            {
                OnInvalidNumber(selectedCountryCode, number, showInvalidCircle);
            }
        }

        /// <summary>
        /// There are two gates: the data field's own rules, which throw on failure, and a parse
        /// against the selected region whose result must be a mobile number. On false, callers
        /// ignore mobileNumber, which may hold a parsed number that isn't mobile.
        /// </summary>
        private bool TryParse(string      value,
                              string      selectedCountryCode,
                              out PhoneNumber mobileNumber)
        {
            mobileNumber = null;

            try
            {
                XValidate.DataForm.IsValid(_dataField, new XDataValue(value));
                return PhoneNumber.TryParse(value, selectedCountryCode, out mobileNumber) && mobileNumber.IsMobile;
            }
            catch (XInvalidDataException)
            {
                // Do nothing.
            }

            return false;
        }

        /// <summary>
        /// Parses the current text and stores it in the field; returns true when a mobile number
        /// was parsed or an optional field is left empty.
        /// </summary>
        public bool ValidateAndStore(bool showFieldErrors)
        {
            // Stores or clears the value without touching the indicators. showFieldErrors then
            // decides whether ShowValidation updates them.
            Synchronize(SelectedCountryCode, TextField.Text, false, false);

            if (showFieldErrors)
            {
                ShowValidation();
            }

            // An empty optional field counts as success, even though Synchronize has just cleared
            // its value.
            return _mobileNumber != null || (!_dataField.IsRequired && string.IsNullOrEmpty(TextField.Text));
        }

        /// <summary>
        /// Removes characters that are not valid in mobile phone numbers.
        /// </summary>
        private class MobilePhoneInputFilter :
            Java.Lang.Object,
            IInputFilter
        {
            /// <summary>
            /// Keeps only the digits and '+' from the inserted range start to end; the destination
            /// arguments aren't consulted. For example, pasting "+1 (555) 010-9999" inserts
            /// "+15550109999". Returning a new sequence rather than null means the filtered text
            /// always replaces the input.
            /// </summary>
            public Java.Lang.ICharSequence FilterFormatted(Java.Lang.ICharSequence source,
                                                           int                     start,
                                                           int                     end,
                                                           ISpanned                dest,
                                                           int                     dstart,
                                                           int                     dend)
            {
                var builder = new Java.Lang.StringBuilder();

                for (var i = start; i < end; i++)
                {
                    var c = source.CharAt(i);

                    if (Java.Lang.Character.IsDigit(c) || c == '+')
                    {
                        builder.Append(c);
                    }
                }

                return builder.SubSequenceFormatted(0, builder.Length());
            }
        }

        /// <summary>
        /// Set by user edits once the field has had focus, and by the ViewState setter.
        /// </summary>
        public bool IsChanged { get; set; }

        public View View => this;

        /// <summary>
        /// Only the raw text and the changed flag are saved. The parsed number and the country are
        /// rebuilt by the Synchronize at the end of the setter, using the SelectedCountryCode
        /// current at that time.
        /// </summary>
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
                    IsChanged = value.GetBoolean("changed");
                }
                else
                {
                    TextField.Text = string.Empty;
                    IsChanged = false;
                }

                // Indicators appear only if the field had been edited before its state was saved.
                Synchronize(SelectedCountryCode, TextField.Text, IsChanged, IsChanged);
            }
        }
    }
}
