/*
 * Wraps one data form field for a view, in a state that can be restored. Initialize must run
 * exactly once, before anything else, and it moves the view model into the initialized state.
 * Subclasses own the edited value. They fill it from the field through InitializeValues and report
 * it back through Values. Validity, help text and the field to submit are all computed on demand
 * from the stored field plus those current Values. The property links make each of them refresh
 * when initialization or the values change.
 */
using System;
using System.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.UI;
using SolteLio.Linq;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.DataForms
{
    [CancelAsync]
    public abstract class DataFieldViewModel : ViewModel
    {
        /// <summary>
        /// The field as received, sealed. It is null until Initialize runs.
        /// </summary>
        private XDataField _formField;
        private bool       _isInitialized;

        protected DataFieldViewModel()
        {
            // Initializing changes every derived property, so each one is linked to IsInitialized.
            UIHelper.Link(nameof(IsInitialized), nameof(IsValid));
            UIHelper.Link(nameof(IsInitialized), nameof(Values));
            UIHelper.Link(nameof(IsInitialized), nameof(SubmitField));
            UIHelper.Link(nameof(IsInitialized), nameof(ValidationHelp));

            UIHelper.Link(nameof(IsValid       ), nameof(SubmitField));
            UIHelper.Link(nameof(IsValid       ), nameof(ValidationHelp));
            
            // Editing the values can change both validity and the field to submit.
            UIHelper.Link(nameof(Values        ), nameof(SubmitField));
            UIHelper.Link(nameof(Values        ), nameof(IsValid       ));
        }

        public string Description
            => _formField?.Description;

        /// <summary>
        /// Reads the values the field was initialized with, not the current Values. It needs
        /// Initialize to have run first.
        /// </summary>
        protected bool IsEmpty
            => _formField.Values.IsEmpty();

        protected bool IsInitialized
        {
            get => _isInitialized;
            private set => UIHelper.Set(ref _isInitialized, value, nameof(IsInitialized));
        }

        public bool IsRequired
            => IsInitialized && _formField.IsRequired;
        
        public virtual bool IsValid
        {
            get
            {
                if (!IsInitialized)
                    return false;

                // The validator reports failure by throwing. Each of the three exception types it
                // can raise counts as invalid. Any other exception propagates.
                try
                {
                    XValidate.DataForm.IsValid(_formField, Values);
                    return true;
                }
                catch (ArgumentException)
                {
                    return false;
                }
                catch (FormatException)
                {
                    return false;
                }
                catch (XInvalidDataException)
                {
                    return false;
                }
            }
        }

        public string Label
            => _formField?.Label;

        public XDataName Name
            => _formField?.Name;

        protected abstract IEnumerable<XDataValue> Values { get; }

        public XDataField SubmitField
        {
            get
            {
                if (!IsInitialized || !IsValid)
                    return null;

                // Returns a copy of the field with its metadata stripped and the current Values
                // attached. It is null whenever the field is invalid or not yet initialized.
                return _formField.WithoutMetadata(true).SetValues(Values);
            }
        }

        public virtual string ValidationHelp
        {
            get
            {
                if (!IsInitialized)
                    return string.Empty;

                // An optional field that started empty shows no help even if it is invalid.
                if (!IsRequired && IsEmpty)
                    return string.Empty;

                if (!IsValid)
                {
                    var validate = _formField.Validate;

                    if (validate != null)
                    {
                        var description = validate.Describe();

                        // Help text is shown only when the field fails and its validation rule can
                        // describe itself.
                        if (!string.IsNullOrEmpty(description))
                            return description;
                    }
                }

                return string.Empty;
            }
        }

        public void Initialize([NotNull] XDataField formField)
        {
            if (IsInitialized)
                throw new InvalidOperationException("DataFieldViewModel is already initialized");

            // Values are taken before the field is stored. If InitializeValues throws, the view
            // model stays uninitialized and Initialize can be called again.
            InitializeValues(formField.Values);
            
            _formField = formField.AsSealed();

            IsInitialized = true;
        }

        protected abstract void InitializeValues([NotNull] IEnumerable<XDataValue> values);

        /// <summary>
        /// Restore goes through Initialize, so calling it on an initialized instance throws.
        /// </summary>
        public override void Restore([NotNull] IViewModelState state)
        {
            Initialize(XDataField.Parse(state.GetString("FormField")));
        }

        public override void Save([NotNull] IViewModelState state)
        {
            if (!IsInitialized)
                throw new InvalidOperationException("DataFieldViewModel must be initialized before calling Save");

            state.Set("FormField", _formField.ToString());
        }   
    }
}
