/*
 * Read-only view state for a blocking operation, with one cancel handler. ShouldDisplay is the
 * only property that callers may also set.
 */
namespace SolteLio.Applications.Common {

    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync]
    public interface IBlockingOperationViewModel : IViewModel, IObservablePropertyChanged {

        #region Public Properties 

        string DescriptionLabelText { get; }

        bool IsCancelButtonEnabled { get; }

        /// <summary>
        /// Held as an int percentage, whereas ICancellableUIOperationPresenter.SetProgress takes a
        /// float.
        /// </summary>
        int ProgressBarPercentage { get; }

        bool ShouldDisplay { get; set; }

        bool ShouldDisplayActivityAnimation { get; }

        bool ShouldDisplayCancelButton { get; }

        bool ShouldDisplayProgressBar { get; }

        #endregion

        #region Public Methods 

        void OnCancelButtonPressed();

        #endregion

    }

}
