/*
 * Hosts wrapped content under a mask and cancel controls that show while an operation runs. The
 * view registers itself with the parent binding context as presenter; a caller then calls Start,
 * reads CancellationToken, reports through SetDescription and SetProgress, and ends with Complete,
 * while the cancel button cancels the current token source. UI changes are posted to the main
 * thread, so these methods can be called from background work.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Applications.Common;
using SolteLio.Threading.Tasks;
using Xamarin.Forms;

namespace SolteLio.Applications.Forms
{
    [CLSCompliant(false)]
    [CancelAsync]
    public sealed partial class Cancellable : ContentView, ICancellableUIOperationPresenter, IDisposable
    {
        /// <summary>
        /// One source per view until it is cancelled; the next Start then takes a new one, so a
        /// cancel ends only its own operation. Callers read it through CancellationToken.
        /// </summary>
        CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        public Cancellable()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            // The using block only disposes the source, which stays null-safe because the field is
            // set at construction and only ever replaced by a new source.
            using (_cancellationTokenSource) {}
        }

        public View ContentWrapper { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Reads the parent's context, not this view's; a context that is not ICancellable is
            // skipped, leaving no presenter set.
            var binding = Parent.BindingContext as ICancellable;
            binding?.SetPresenter(this);
        }

        void OnCancelButtonClicked(object sender, EventArgs e) => _cancellationTokenSource.Cancel();

        protected override void OnChildAdded(Element child)
        {
            // Moves the first added child into the placeholder and shows the wrapper instead; once
            // the wrapper is the content, later additions, including the wrapper itself, are
            // skipped. The child must be a View or the cast throws.
            if (Content != ContentWrapper)
            {
                Content              = null;
                Content              = ContentWrapper;
                ContentPlaceholder.Content = (View) child;
            }
        }

        public void Complete()
        {
            Device.BeginInvokeOnMainThread(async () =>
                                           {
                                              // Both fades must finish before hiding, so the
                                              // controls stay visible through the longer 350 ms
                                              // fade.
                                              await Task.WhenAll(Mask.FadeTo(0, 250),
                                                                 CancellationControls.FadeTo(0, 350));
                                              Mask.IsVisible                 = false;
                                              CancellationControls.IsVisible = false;
                                           });
        }

        public void SetDescription(string description) =>
            Device.BeginInvokeOnMainThread(() => DescriptionLabel.Text = description);

        public void SetProgress(float percentage) =>
            Device.BeginInvokeOnMainThread(() => ProgressBar.Progress = percentage);

        public void Start(string description)
        {
            // A cancelled source cannot be reset, so a new one is made; an uncancelled source is
            // reused across starts.
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                _cancellationTokenSource = new CancellationTokenSource();
            }

            Device.BeginInvokeOnMainThread(() =>
                                           {
                                              DescriptionLabel.Text          = description;
                                              // Starting from opacity 0 lets the mask fade in to
                                              // 0.3 over 250 ms and the controls to 1 over 350 ms.
                                              CancellationControls.Opacity   = 0;
                                              CancellationControls.IsVisible = true;

                                              Mask.Opacity   = 0;
                                              Mask.IsVisible = true;

                                              ForceLayout();
                                              Mask.FadeTo(0.3, 250);
                                              CancellationControls.FadeTo(1, 350);
                                           });
        }

        public CancellationToken CancellationToken => _cancellationTokenSource.Token;
    }
}
