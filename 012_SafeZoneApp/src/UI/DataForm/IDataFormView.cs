using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Reactive.ComponentModel;
using Android.OS;
using Android.Views;

namespace SafeZoneApp.UI.DataForm
{
    /// <summary>
    /// Data Form View Interface.
    /// </summary>
    public interface IDataFormView
    {
        /// <summary>
        /// Gets or sets the Data field.
        /// </summary>
        XDataField DataField { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the view has changed or not.
        /// </summary>
        bool IsChanged { get; set; }

        /// <summary>
        /// Gets Android view.
        /// </summary>
        View View { get; }

        /// <summary>
        /// Gets or sets Android Bundle view state.
        /// </summary>
        Bundle ViewState { get; set; }

        /// <summary>
        /// Validates the form data and assigns it to the <see cref="DataField"/> if the data is valid.
        /// </summary>
        /// <param name="showFieldErrors">Whether to show visual feedback if validation fails.</param>
        /// <returns>True if validation succeeds, otherwise false.</returns>
        bool ValidateAndStore(bool showFieldErrors);
    }
}
