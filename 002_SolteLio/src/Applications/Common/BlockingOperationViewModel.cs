/*
 * Holds the bindable state of a blocking-operation overlay and a cancellation source that the
 * running operation watches through CancellationToken or AsyncOptions. The state is a description,
 * a progress percentage and four visibility flags. Pressing cancel or calling Reset cancels the
 * current source, and Reset then installs a fresh one so later operations get an uncancelled
 * token. Both announce IsCancelButtonEnabled by hand because that property is computed from the
 * source rather than stored.
 */
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Threading; 
using Xamarin.Forms;
using SolteLio.UI;
using SolteLio.Applications.Common.Generated;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common
{
    [CancelAsync]
    public sealed class BlockingOperationViewModel : ViewModel, IBlockingOperationViewModel
    {
        #region Fields
        /// <summary>
        /// Replaced by Reset, so a token read before a Reset stays tied to the old source, which
        /// Reset cancels.
        /// </summary>
        CancellationTokenSource _cts = new CancellationTokenSource();
        string _descriptionLabelText = default;
        int _progressBarPercentage = default;
        bool _shouldDisplay = default;
        bool _shouldDisplayActivityAnimation = default;
        bool _shouldDisplayCancelButton = default;
        bool _shouldDisplayProgressBar = default;
        #endregion
        #region Properties
        public Command CancelCommand
        {
            // A new Command wrapping OnCancelButtonPressed is built on every read.
            get => new Command(OnCancelButtonPressed);
        }
        public CancellationToken CancellationToken
        {
            get => _cts.Token;
        }
        public AsyncOptions AsyncOptions
        {
            // Built anew on each read from whichever source is current at that moment.
            get => new AsyncOptions(CancellationToken);
        }
        #endregion
        #region Methods -- Public
        public void Reset()
        {
            // The old source is cancelled before it is replaced, so an operation still holding its
            // token is stopped rather than left running.
            _cts.Cancel();
            _cts = new CancellationTokenSource();

            // After Reset the new source is uncancelled, so this property reads true again.
            UIHelper.OnPropertyChanged(nameof(IsCancelButtonEnabled));
        }
        public void OnCancelButtonPressed()
        {
            // A second press finds the source already cancelled, which Cancel ignores.
            _cts.Cancel();
  
            UIHelper.OnPropertyChanged(nameof(IsCancelButtonEnabled));
        }
        #endregion
        #region IBlockingOperationViewModel
        public string DescriptionLabelText
        {
            get => _descriptionLabelText;
            set => UIHelper.Set(ref _descriptionLabelText, value);
        }
        /// <summary>
        /// Will be 'disabled' when cancelled or UI is trying to close
        /// </summary>
        public bool IsCancelButtonEnabled
        {
            // Computed from the current source: false once Cancel has run on it, true again after
            // Reset swaps in a new source.
            get => !_cts.IsCancellationRequested;
        }
        public int ProgressBarPercentage
        {
            get => _progressBarPercentage;
            set => UIHelper.Set(ref _progressBarPercentage, value);
        }
        public bool ShouldDisplay
        {
            get => _shouldDisplay;
            set => UIHelper.Set(ref _shouldDisplay, value);
        }
        public bool ShouldDisplayActivityAnimation
        {
            get => _shouldDisplayActivityAnimation;
            set => UIHelper.Set(ref _shouldDisplayActivityAnimation, value);
        }
        public bool ShouldDisplayCancelButton
        {
            get => _shouldDisplayCancelButton;
            set => UIHelper.Set(ref _shouldDisplayCancelButton, value);
        }
        public bool ShouldDisplayProgressBar
        {
            get => _shouldDisplayProgressBar;
            set => UIHelper.Set(ref _shouldDisplayProgressBar, value);
        }
        #endregion
    }
}
