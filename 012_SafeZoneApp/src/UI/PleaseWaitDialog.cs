/*
 * A progress dialog that shows a message, lets the user cancel, keeps the screen on while it is
 * showing and reveals a tip after 30 seconds. Callers pass CancellationToken to their async work,
 * so cancelling the dialog cancels that work. OnCreate builds the view and creates the wake lock.
 * Each OnStart acquires the lock and starts the tip delay, and each OnStop releases the lock and
 * cancels both the delay and the main token. Once the dialog has stopped, its token stays
 * cancelled, so Reset must be called before the dialog is shown for a new request.
 */
using System;
using System.Threading;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SolteLio.AppCompat.App;
using SolteLio.Threading.Tasks;

using static SolteLio.Threading.Tasks.TaskExtensions;

namespace SafeZoneApp.UI
{
    public class PleaseWaitDialog : AlertDialogEx
    {
        private const string WakeLockTag = "SafeZoneApp.UI.PleaseWaitDialog.Wake.Lock";

        private static readonly TimeSpan TipsDelay = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Cancelled by HandleCancel or by OnStop, and replaced only by Reset, so a token handed
        /// out earlier stays tied to the old source.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Makes HandleCancel act only once per use: repeated back presses or taps neither reset
        /// the message nor cancel again until Reset clears this flag.
        /// </summary>
        private bool _canceling;
        /// <summary>
        /// Kept apart from the view so a message set before OnCreate, while _messageView is still
        /// null, is applied once the view is inflated.
        /// </summary>
        private string _message;
        private TextView _messageView;
        /// <summary>
        /// A new source is created on each OnStart; it is null after Reset or if the dialog was
        /// never started.
        /// </summary>
        private CancellationTokenSource _tipsDelayCancellationTokenSource;
        private TextView _tipsView;
        private PowerManager.WakeLock _wakeLock;

        public PleaseWaitDialog(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            // Do not add instance constructor logic here.
            // It should instead go in the OnCreate() method.
        }

        public PleaseWaitDialog(Context context)
            : base(context, Resource.Style.AlertDialogStyleEx_Light)
        {
        }

        protected override void OnDisposing()
        {
            // A null _tipsDelayCancellationTokenSource is allowed in a using statement, so
            // disposal works even if the dialog never started; both sources are disposed only
            // after Dismiss returns.
            using (_cancellationTokenSource)
            using (_tipsDelayCancellationTokenSource)
            {
                Dismiss();
            }

            base.OnDisposing();
        }

        /// <summary>
        /// Read again on each request, so after Reset callers get a token from the new source.
        /// </summary>
        public CancellationToken CancellationToken => _cancellationTokenSource.Token;

        public string Message
        {
            get => _message;
            set
            {
                _message = value;

                // Before OnCreate the view does not exist yet; the stored value is applied there.
                if (_messageView != null)
                    _messageView.Text = value;
            }
        }

        /// <summary>
        /// Shows the cancelled text and then cancels the token, so callers still see the text while
        /// their continuations run. If OwnerActivity is null, Message becomes null.
        /// </summary>
        private void HandleCancel()
        {
            if (_canceling)
                return;

            _canceling = true;

            Message = OwnerActivity?.Resources.GetString(Resource.String.CanceledMessage);

            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// The base is not called, so the back key cancels the work instead of running the default
        /// back handling.
        /// </summary>
        public override void OnBackPressed()
        {
            HandleCancel();
        }

        private void OnCancelButton(object sender, EventArgs eventArgs)
        {
            HandleCancel();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            var view = LayoutInflater.Inflate(Resource.Layout.PleaseWaitDialog, null);

            SetView(view);

            SetTitle(Context.Resources.GetString(Resource.String.AppLoadingDialogTitle));
            // The empty lambda only makes the dialog create the neutral button; the handler that
            // actually cancels is attached after base.OnCreate.
            SetButton((int)DialogButtonType.Neutral, Context.Resources.GetString(Resource.String.CancelButton),
                (sender, args) => { });
            SetCancelable(true);
            SetCanceledOnTouchOutside(false);

            _tipsView = view.FindViewById<TextView>(Resource.Id.tipsView);
            var tip = Context.GetString(Resource.String.PleaseWaitTip);
            var bullet = string.Format(CultureInfo.InvariantCulture, "• {0}", tip);
            _tipsView.SetText(bullet, TextView.BufferType.Normal);

            _messageView = view.FindViewById<TextView>(Resource.Id.messageView);

            if (_message != null)
                _messageView.Text = _message;

            // The dialog's buttons exist only after base.OnCreate, so GetButton below depends on
            // this order.
            base.OnCreate(savedInstanceState);

            GetButton((int)DialogButtonType.Neutral).Click += OnCancelButton;

            // A screen-dim wake lock, acquired in OnStart and released in OnStop so that each
            // acquire has a matching release.
            _wakeLock = ((PowerManager)Context.GetSystemService(Context.PowerService)).NewWakeLock(WakeLockFlags.ScreenDim, WakeLockTag);
        }

        protected override void OnStart()
        {
            base.OnStart();

            var progressBar = (ProgressBar)FindViewById(Android.Resource.Id.Progress);
            progressBar.Visibility = ViewStates.Invisible;
            progressBar.Visibility = ViewStates.Visible;

            _wakeLock.Acquire();

            // A fresh source each start, so a delay cancelled by an earlier OnStop does not affect
            // this showing.
            _tipsDelayCancellationTokenSource = new CancellationTokenSource();
            TaskEx.Delay(TipsDelay, _tipsDelayCancellationTokenSource.Token).ContinueOnContext(OnTipsDelayCompleted);
        }

        protected override void OnStop()
        {
            // Releases the lock taken in OnStart.
            _wakeLock.Release();

            if (_tipsDelayCancellationTokenSource != null && !_tipsDelayCancellationTokenSource.IsCancellationRequested)
                _tipsDelayCancellationTokenSource.Cancel();

            // Any stop, including a Dismiss after a request completes, cancels the token; a token
            // reused after this without Reset is already cancelled.
            if (!_cancellationTokenSource.IsCancellationRequested)
                _cancellationTokenSource.Cancel();
        }

        private void OnTipsDelayCompleted(System.Threading.Tasks.Task task)
        {
            // A delay cancelled by OnStop does not run to completion, so the tip stays hidden; the
            // 30-second tip appears only if the dialog stays up the whole time.
            if (task.IsRanToCompletion() && _tipsView != null)
                _tipsView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Prepares the dialog for reuse: it hides the tip, clears the message, allows cancelling
        /// again and creates a new token source. VerifyEmailActivity calls it right after each
        /// Dismiss.
        /// </summary>
        public void Reset()
        {
            if (_tipsView != null)
                _tipsView.Visibility = ViewStates.Gone;

            Message = "";
            _canceling = false;
            _cancellationTokenSource = new CancellationTokenSource();
            _tipsDelayCancellationTokenSource = null;
        }
    }
}
