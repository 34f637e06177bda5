/*
 * Switch editor for a boolean form field that always holds true or false, with no unset choice.
 * Assigning DataField shows its label and sets the switch from the field's first value.
 * ValidateAndStore writes the switch state back as a bool. Any toggle marks IsChanged, and
 * ViewState saves and restores the checked state together with that flag.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using SolteLio.Algorithm;
using SolteLio.Annotations;
using SolteLio.Applications.SafeZoneApp.Extensions;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormRequiredBoolInputView : LinearLayout, IDataFormView
    {
        private XDataField _dataField;

        protected DataFormRequiredBoolInputView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {

        }

        public DataFormRequiredBoolInputView(Context context)
            : base(context)
        {
        }

        public DataFormRequiredBoolInputView(Context context, IAttributeSet attributes)
            : base(context, attributes)
        {

        }

        public TextView Label
        {
            // Reuses the DataFormBoolInput_Label id from the three-way bool view.
            get { return FindViewById<TextView>(Resource.Id.DataFormBoolInput_Label); }
        }

        public SwitchCompat Value
        {
            get { return FindViewById<SwitchCompat>(Resource.Id.DataFormRequiredBoolInput_Value); }
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            Value.CheckedChange += ValueOnCheckedChange;
        }

        public bool ValidateField()
        {
            return true;
        }

        private void ValueOnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs checkedChangeEventArgs)
        {
            IsChanged = true;
        }

        public bool ValidateAndStore(bool showFieldErrors)
        {
            // Always succeeds and always stores the switch state. A field loaded without a
            // parseable value therefore stores false unless the user turns the switch on.
            _dataField.SetValue(Value.Checked);
            return true;
        }

        [NotNull]
        public XDataField DataField
        {
            get
            {
                return _dataField;
            }
            set
            {
                _dataField = value;
                Label.Text = value.Label;

                var fieldValue = _dataField.Values.FirstOrDefault();
                // bool.TryParse accepts "true" or "false" in any letter case. Anything else, such
                // as "yes", leaves the switch off.
                if (!bool.TryParse((string)fieldValue, out var switchValue))
                {
                    switchValue = false;
                }

                // Setting Checked raises CheckedChange, so IsChanged is put back afterwards and
                // assigning the field does not mark it changed.
                var wasChanged = IsChanged;
                Value.Checked = switchValue;
                IsChanged = wasChanged;
            }
        }

        public bool IsChanged { get; set; }
        public View View => this;

        public Bundle ViewState
        {
            get
            {
                var viewState = new Bundle();
                viewState.PutBoolean("checked", Value.Checked);
                viewState.PutBoolean("changed", IsChanged);
                return viewState;
            }
            set
            {
                if (value != null)
                {
                    // Checked is set first, and its CheckedChange sets IsChanged to true. The
                    // saved flag then overwrites that.
                    Value.Checked = value.GetBoolean("checked");
                    IsChanged = value.GetBoolean("changed");
                }
                else
                {
                    // A null bundle resets the view to off and unchanged.
                    Value.Checked = false;
                    IsChanged = false;
                }
            }
        }
    }
}
