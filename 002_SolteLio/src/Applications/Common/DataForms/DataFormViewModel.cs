using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using SolteLio.Applications.Services;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Net;
using SolteLio.Telephony;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Common.DataForms
{
    /// <summary>
    /// <c><see cref="ViewModel"/></c> to used by the application to show and collect data related to an <see cref="XDataForm"/> aKa, "Data Form"
    /// </summary>
    [DefaultLifetime(UI.Container.Lifetime.ResolvedContainer)]
    public sealed class DataFormViewModel : ViewModel
    {
        private readonly DataFormViewModelSettings _settings;

        private XDataForm _dataForm;

        private IEnumerable<DataFieldViewModel> _fieldViewModels;
        private bool _isInitialized;

        /// <summary>
        /// Initializes a new instance of the <c><see cref="DataFormViewModel"/></c> class
        /// </summary>
        /// <param name="settings">Value for the <c>Settings</c> property</param>
        public DataFormViewModel([NotNull] DataFormViewModelSettings settings)
        {
            // The settings are sealed here because they are handed on to every field view model
            // this form creates.
            _settings = settings.AsSealed();

            // These links re-raise change notifications so bindings on IsValid and SubmitForm
            // refresh once initialisation completes or validity changes.
            this.Link(nameof(IsInitialized), nameof(IsValid));
            this.Link(nameof(IsInitialized), nameof(SubmitForm));
            this.Link(nameof(IsValid), nameof(SubmitForm));
        }

        #region UI Logic

        //
        //  FieldViewModels
        //

        /// <summary>
        /// Gets the view models that represent the fields on the <see cref="XDataForm"/>
        /// </summary>
        /// <remarks>
        /// <para>
        /// The <see cref="FieldViewModels"/> such as <see cref="EmailAddressFieldViewModel"/>
        /// are described in the XML as a <see cref="XDataForm"/>. Where possible, the  <see cref="FieldViewModels"/>
        /// will be ordered how the <see cref="XDataForm"/> contains them
        /// </para>
        /// </remarks>
        public IEnumerable<DataFieldViewModel> FieldViewModels
        {
            get { return _fieldViewModels; }
            private set { this.Set(ref _fieldViewModels, value); }
        }

        //
        // IsInitialized
        //

        /// <summary>
        /// Gets whether the current model has been initialised with a form, <see cref="Initialize"/>
        /// </summary>
        private bool IsInitialized
        {
            get { return _isInitialized; }
            set { this.Set(ref _isInitialized, value); }
        }

        //
        // IsValid
        //

        /// <summary>
        /// Gets whether or not the <see cref="XDataForm"/> is valid and complete, ready to be returned to the SafeZone
        /// </summary>
        /// <remarks>
        /// <para>
        /// A <see cref="XDataForm"/> is complete and valid when all <see cref="FieldViewModels"/> are valid and complete
        /// </para>
        /// <para>
        /// When <c>IsValid</c> is <c>true</c>, <see cref="SubmitForm"/> will return an <see cref="XDataForm"/>
        /// with <c>{ Type="submit" }</c> and a complete set of <see cref="XDataField">XDataFields</see> ready
        /// to be sent to the SafeZone
        /// </para>
        /// </remarks>
        public bool IsValid
        {
            get
            {
                if (this.IsInitialized == false)
                {
                    return false;
                }

                // An initialised form with no displayable fields is valid, because All returns
                // true for an empty sequence.
                return _fieldViewModels.All(x => x.IsValid);
            }
        }

        //
        // SubmitForm
        //

        /// <summary>
        /// Gets a new copy of the <see cref="XDataForm"/> with { Type="submit" }
        /// </summary>
        /// <remarks>
        /// When <see cref="IsValid"/> is <c>true</c>, this returns an <see cref="XDataForm"/>
        /// with <c>{ Type="submit" }</c> and a complete set of <see cref="XDataField">XDataFields</see> ready
        /// to be sent to the SafeZone
        /// </remarks>
        public XDataForm SubmitForm
        {
            get
            {
                if (this.IsInitialized == false)
                {
                    return null;
                }

                // Callers get null both before initialisation and while any field is invalid, so a
                // null result means the form is not ready to send.
                if (this.IsValid == false)
                {
                    return null;
                }

                // Only fields that have a view model are submitted; hidden and fixed fields are
                // skipped here because no view model was created for them.
                return new XDataForm("submit")
                {
                    Fields = _fieldViewModels.Select(x => x.SubmitField)
                };
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Fields are matched first by known user field name, then by type, so a named field such
        /// as the password wins over its generic text type.
        /// </summary>
        private DataFieldViewModel CreateFieldViewModel(XDataField field)
        {
            if (field.Name == XSafeZoneUserFields.EmailAddress.Name)
            {
                return new EmailAddressFieldViewModel(new DataFieldViewModelSettings(_settings.I18nService,
                    _settings.ImageService, _settings.ImageSerializerService)
                );
            }

            if (field.Name == XSafeZoneUserFields.Password.Name)
            {
                return new PasswordFieldViewModel(new DataFieldViewModelSettings(_settings.I18nService,
                    _settings.ImageService, _settings.ImageSerializerService)
                );
            }

            if (field.Name == XSafeZoneUserFields.MobilePhone.Name)
            {
                return new MobilePhoneFieldViewModel(new MobilePhoneFieldViewModelSettings(_settings.I18nService,
                    _settings.ImageService, _settings.ImageSerializerService, _settings.EventBrokerService)
                );
            }

            if (field.Name == XSafeZoneUserFields.PhotoUrl.Name)
            {
                return new PhotoHashFieldViewModel(new DataFieldViewModelSettings(_settings.I18nService,
                    _settings.ImageService, _settings.ImageSerializerService)
                );
            }

            if (field.Type == "boolean")
            {
                return new BooleanFieldViewModel(new DataFieldViewModelSettings(_settings.I18nService,
                    _settings.ImageService, _settings.ImageSerializerService)
                );
            }

            if (field.Type == "text-single")
            {
                return new TextSingleFieldViewModel(new DataFieldViewModelSettings(_settings.I18nService,
                    _settings.ImageService, _settings.ImageSerializerService)
                );
            }

            if (field.Type == "text-multi")
            {
                return new TextMultipleFieldViewModel(new DataFieldViewModelSettings(_settings.I18nService,
                    _settings.ImageService, _settings.ImageSerializerService)
                );
            }

            // Hidden and fixed fields are deliberately given no view model; returning null tells
            // the caller to skip them.
            if (field.Type == "hidden")
            {
                return null;
            }

            if (field.Type == "fixed")
            {
                return null;
            }

            // Any other field type stops the whole form from initialising, so a new server-side
            // type needs a branch here.
            throw new ArgumentException(Culture.Invariant($"Unsupported field type {field.Type} for field {field.Name}"));
        }

        #endregion

        //
        // Initialize
        //

        /// <summary>
        /// Initializes the <c><see cref="DataFormViewModel"/></c> to display and collect the data from the <paramref name="dataForm"/>
        /// </summary>
        /// <param name="dataForm">The <see cref="XDataForm"/> containing the <see cref="XDataField">XDataFields</see> to display and collect</param>
        public void Initialize([NotNull] XDataForm dataForm)
        {
            // Initialisation happens once; calling Initialize or Restore again throws rather than
            // replacing the field list.
            if (this.IsInitialized == true)
            {
                throw new InvalidOperationException("DataFormViewModel is already initialized");
            }

            _dataForm = dataForm;

            var dataFieldViewModels = new List<DataFieldViewModel>();

            foreach (var field in _dataForm.Fields)
            {
                var viewModel = this.CreateFieldViewModel(field);
                if (viewModel == null)
                {
                    continue;
                }

                viewModel.Initialize(field);
                dataFieldViewModels.Add(viewModel);
            }

            foreach (var viewModel in dataFieldViewModels)
            {
                // Each field's IsValid change is forwarded to the form's IsValid, which in turn
                // refreshes SubmitForm.
                this.Link(viewModel, x => nameof(x.IsValid), nameof(IsValid));
            }

            // FieldViewModels is assigned before IsInitialized becomes true, so IsValid never
            // reads a null field list.
            this.FieldViewModels = dataFieldViewModels;
            this.IsInitialized = true;
        }

        //
        // Restore / Save
        //

        /// <inheritdoc/>
        public override void Restore([NotNull] IViewModelState state)
        {
            if (this.IsInitialized == true)
            {
                throw new InvalidOperationException("DataFormViewModel is already initialized");
            }

            // The form definition is rebuilt from the saved XML, so field view models are
            // recreated in the same order and with the same names used by Save.
            _dataForm = XFragment<XDataForm>.Parse(state.GetString("DataForm"));

            var dataFieldViewModels = new List<DataFieldViewModel>();

            foreach (var field in _dataForm.Fields)
            {
                var viewModel = this.CreateFieldViewModel(field);
                if (viewModel == null)
                {
                    continue;
                }

                // Each field's state lives under "DataFields." plus its name; two fields with the
                // same name would share one child state.
                viewModel.Restore(state.Child("DataFields." + field.Name));

                dataFieldViewModels.Add(viewModel);
            }

            foreach (var viewModel in dataFieldViewModels)
            {
                this.Link(viewModel, x => nameof(x.IsValid), nameof(IsValid));
            }

            this.FieldViewModels = dataFieldViewModels;
            this.IsInitialized = true;
        }

        /// <inheritdoc/>
        public override void Save([NotNull] IViewModelState state)
        {
            if (this.IsInitialized == false)
            {
                throw new InvalidOperationException("DataFieldViewModel must be initialized before calling Save");
            }

            // The original form is stored as text so Restore can rebuild the exact field set
            // before reading per-field state.
            state.Set("DataForm", _dataForm.ToString());

            foreach (var viewModel in _fieldViewModels)
            {
                viewModel.Save(state.Child("DataFields." + viewModel.Name));
            }
        }
    }
}
