/*
 * Read-only view state for a failure message: title, message, button text and visibility, with one
 * button handler. Unlike IBlockingOperationViewModel, ShouldDisplay here has no setter.
 */
namespace SolteLio.Applications.Common {

    using SolteLio.UI;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading.Tasks;

    [CancelAsync]
    public interface IFailedOperationViewModel : IViewModel, IObservablePropertyChanged
    {
        #region Public Properties

        string ButtonText { get; }

        string MessageText { get; }

        bool ShouldDisplay { get; }

        string TitleText { get; }

        #endregion

        #region Public Methods

        void OnButtonPressed();

        #endregion
    }

}
