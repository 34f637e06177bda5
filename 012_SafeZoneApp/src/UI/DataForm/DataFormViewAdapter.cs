/*
 * Builds IDataFormView instances for an XDataForm by inflating one layout per visible field and
 * assigning the field to it. CreateView picks the view class. The password, photo URL and mobile
 * phone fields are matched by name first. Boolean and text-multi fields are then matched by type,
 * and every other type falls back to a single-line text view. The returned sequences are lazy LINQ
 * queries, so views are inflated as they are enumerated and again on each new enumeration.
 */
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Gms.Maps.Model;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SafeZoneApp.UI.PhotoTaking;
using Xamarin.Essentials;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormViewAdapter
    {
        public DataFormViewAdapter([NotNull] Context context)
        {
            // The inflater is taken once from the context and reused for every view.
            LayoutInflater = Android.Views.LayoutInflater.From(context);
        }

        public Android.Views.LayoutInflater LayoutInflater { get;  }

        public IEnumerable<IDataFormView> CreateViews([NotNull] XDataForm dataForm, [NotNull] Android.Views.ViewGroup parent)
        {
            // Fields of type "hidden" get no view, and null results from CreateView are dropped.
            return dataForm.Fields.Where(x => x.Type != "hidden").Select(x => CreateView(x, parent)).Where(x => x != null);
        }

        public IEnumerable<IDataFormView> CreateViews([NotNull] XDataForm dataForm, [NotNull] Android.Views.ViewGroup parent, string headingName)
        {
            // The heading is inflated at call time, not lazily. Enumerating the result more than
            // once reuses the same heading instance, while the field views are inflated anew each
            // time.
            var headingDataField = (DataFormSafeZoneHeading)LayoutInflater.Inflate(Resource.Layout.data_form_safe_zone_heading, parent, false);
            headingDataField.Label = headingName;

            return CreateViews(dataForm, parent).Prepend(headingDataField);
        }

        /// <summary>
        /// Name checks take precedence over type, so the password-named field gets the password
        /// view whatever its Type says.
        /// </summary>
        public IDataFormView CreateView([NotNull] XDataField dataField, [NotNull] Android.Views.ViewGroup parent)
        {
            if (dataField.Name == XSafeZoneUserFields.Password.Name)
            {
                return CreatePasswordView(dataField, parent);
            }
            if (dataField.Name == XSafeZoneUserFields.PhotoUrl.Name)
            {
                return CreatePhotoFieldView(dataField, parent);
            }
            if (dataField.Name == XSafeZoneUserFields.MobilePhone.Name)
            {
                return CreateMobilePhoneFieldView(dataField, parent);
            }

            switch (dataField.Type)
            {
                case "boolean":
                    return CreateBoolFieldView(dataField, parent);
                case "text-multi":
                    return CreateTextMultiFieldView(dataField, parent);
                default:
                    return CreateTextSingleFieldView(dataField, parent);
            }
        }

        private IDataFormView CreateBoolFieldView(XDataField dataField, Android.Views.ViewGroup parent)
        {
            // Required and optional booleans use different layouts and view classes. An initial
            // validation runs whenever Values is non-null, even if the list is empty.
            if (dataField.IsRequired)
            {
                // Each Inflate passes attachToRoot false: the parent supplies layout parameters,
                // but the caller adds the view. The cast requires the layout's root element to be
                // that view class.
                var requiredBoolInput = (DataFormRequiredBoolInputView)LayoutInflater.Inflate(Resource.Layout.data_form_required_bool_input, parent, false);
                requiredBoolInput.DataField = dataField;

                // Is there a default value
                if (dataField.Values != null)
                {
                    requiredBoolInput.ValidateField();
                }

                return requiredBoolInput;
            }

            var boolInputView = (DataFormBoolInputView)LayoutInflater.Inflate(Resource.Layout.data_form_bool_input, parent, false);
            boolInputView.DataField = dataField;

            // Is there a default value
            if (dataField.Values != null)
            {
                boolInputView.ValidateField();
            }

            return boolInputView;

        }

        /// <summary>
        /// Mobile phone, password and photo views are created without an initial validation pass.
        /// </summary>
        private IDataFormView CreateMobilePhoneFieldView(XDataField dataField, Android.Views.ViewGroup parent)
        {
            var mobileNumberInputView = (DataFormMobileNumberInputView)LayoutInflater.Inflate(Resource.Layout.data_form_mobile_number_input, parent, false);

            mobileNumberInputView.DataField = dataField;

            return mobileNumberInputView;
        }

        private IDataFormView CreatePasswordView(XDataField dataField, Android.Views.ViewGroup parent)
        {
            var passwordInputView = (DataFormPasswordInputView)LayoutInflater.Inflate(Resource.Layout.data_form_password_input, parent, false);

            passwordInputView.DataField = dataField;

            return passwordInputView;
        }

        private IDataFormView CreatePhotoFieldView(XDataField dataField, Android.Views.ViewGroup parent)
        {
            var photoInputView = (DataFormPhotoInputView)LayoutInflater.Inflate(Resource.Layout.data_form_photo_input, parent, false);

            photoInputView.DataField = dataField;

            return photoInputView;
        }

        private IDataFormView CreateTextMultiFieldView(XDataField dataField, Android.Views.ViewGroup parent)
        {
            var textFieldView = (DataFormTextMultiInputView)LayoutInflater.Inflate(Resource.Layout.data_form_text_multi_input, parent, false);
            
            textFieldView.DataField = dataField;

            // Is there a default value
            if (dataField.Values.Any())
            {
                // Runs only when the field carries a value, with errors shown, so a prefilled
                // invalid value is flagged at once. A field with no value starts with no error.
                textFieldView.ValidateField(true);
            }

            return textFieldView;
        }

        private IDataFormView CreateTextSingleFieldView(XDataField dataField, Android.Views.ViewGroup parent)
        {
            var textFieldView = (DataFormTextSingleInputView)LayoutInflater.Inflate(Resource.Layout.data_form_text_single_input, parent, false);

            textFieldView.DataField = dataField;

            // Is there a default value
            if (dataField.Values.Any())
            {
                textFieldView.ValidateField(true);
            }

            return textFieldView;
        }
    }
}
