/*
 * Radio-group editor for a boolean form field with three choices: true, false, and a default that
 * stores no value. Assigning DataField shows its label and checks the option that matches the
 * field's first value. ValidateAndStore writes the checked option back as "true", "false" or null.
 * Any selection change sets IsChanged, and ViewState saves and restores the checked radio id
 * together with that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using SolteLio.Algorithm;
using SolteLio.Annotations;
using SolteLio.Applications.SafeZoneApp.Extensions;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SafeZoneApp.UI.DataForm
{
    public class DataFormBoolInputView : LinearLayout, IDataFormView
    {
        /// <summary>
        /// Keys are radio button ids and values are the strings stored in the field, with the
        /// default option storing null. DataField and ValidateAndStore both look options up here.
        /// </summary>
        private static readonly Dictionary<int, string> FieldOptions = new Dictionary<int, string>()
        {
            {
                Resource.Id.DataFormBoolInput_OptionTrue, "true"
            },
            {
                Resource.Id.DataFormBoolInput_OptionDefault, null
            },
            {
                Resource.Id.DataFormBoolInput_OptionFalse, "false"
            }
        };
        private XDataField _dataField;

        protected DataFormBoolInputView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {

        }

        public DataFormBoolInputView(Context context)
            : base(context)
        {
        }

        public DataFormBoolInputView(Context context, IAttributeSet attributes)
            : base(context, attributes)
        {

        }

        public TextView Label
        {
            get { return FindViewById<TextView>(Resource.Id.DataFormBoolInput_Label); }
        }

        public RadioGroup Value
        {
            get { return FindViewById<RadioGroup>(Resource.Id.DataFormBoolInput_Value); }
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            Value.CheckedChange += OnRadioItemSelected;
        }

        private void OnRadioItemSelected(object sender, RadioGroup.CheckedChangeEventArgs itemSelectedEventArgs)
        {
            IsChanged = true;
        }

        public bool ValidateField()
        {
            return true;
        }

        public bool ValidateAndStore(bool showFieldErrors)
        {
            // CheckedRadioButtonId is -1 when nothing is checked, and that case stores null like
            // the default option. For example, checking OptionFalse stores "false". Any other
            // checked id must be a key of FieldOptions or the lookup throws.
            var storeValue = Value.CheckedRadioButtonId == -1 ? null : FieldOptions[Value.CheckedRadioButtonId];
            _dataField.SetValue(storeValue);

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

                // Check raises CheckedChange, which sets IsChanged. The earlier flag is saved and
                // put back so that loading a field does not count as an edit.
                var wasChanged = IsChanged;
                var fieldValue = value.Values.FirstOrDefault();
                // The first value is compared with each option string, so "true" checks
                // OptionTrue. A value matching no option checks nothing and leaves the previous
                // selection in place.
                if (fieldValue != null)
                {
                    FieldOptions.ForEach(x =>
                    {
                        if (x.Value == fieldValue.Value)
                            Value.Check(x.Key);
                    });
                }
                else
                {
                    // A field with no values selects the default option.
                    Value.Check(Resource.Id.DataFormBoolInput_OptionDefault);
                }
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
                // The raw radio id is saved, so restoring only works against the same layout ids.
                viewState.PutInt("selected", Value.CheckedRadioButtonId);
                viewState.PutBoolean("changed", IsChanged);
                return viewState;
            }
            set
            {
                if (value != null)
                {
                    // Check runs before IsChanged is assigned, so the saved flag replaces the true
                    // set by CheckedChange. A saved -1 clears the group.
                    Value.Check(value.GetInt("selected"));
                    IsChanged = value.GetBoolean("changed");
                }
                else
                {
                    // A null bundle resets the view to the default option and unchanged.
                    Value.Check(Resource.Id.DataFormBoolInput_OptionDefault);
                    IsChanged = false;
                }
            }
        }
    }
}
