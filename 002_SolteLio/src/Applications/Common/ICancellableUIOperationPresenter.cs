/*
 * Lets an operation start with a description, change that description, report float progress and
 * complete. It also exposes a CancellationToken, and the interface itself enforces no order of
 * calls.
 */
namespace SolteLio.Applications.Common {

    using System.Threading;

    using SolteLio.Threading.Tasks;

    [CancelAsync]
    public interface ICancellableUIOperationPresenter {

        #region Public Properties 

        CancellationToken CancellationToken { get; }

        #endregion

        #region Public Methods 

        void Complete();

        void SetDescription(string description);

        void SetProgress(float percentage);

        void Start(string description);

        #endregion

    }

}
