namespace SolteLio.Applications.Common {

    using SolteLio.Threading.Tasks;

    /// <summary>
    ///   Interface for presenting an operation which can be cancelled and which can have its progress monitored.
    /// </summary>
    [CancelAsync]
    public interface ICancellable {

        #region Public Methods 

        /// <summary>
        /// Gives the operation the presenter through which it reports progress and observes
        /// cancellation.
        /// </summary>
        void SetPresenter(ICancellableUIOperationPresenter presenter);

        #endregion

    }

}
