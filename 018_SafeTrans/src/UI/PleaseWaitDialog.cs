/*
 * Shows a modal wait dialog with a spinner, a message and a tip that appears after a delay. It
 * also exposes a cancellation token for the work being waited on. The cancel button, the back key
 * and stopping the dialog all cancel that token. A partial wake lock is held from OnStart to
 * OnStop. Reset gives a fresh token, clears the message and hides the tip, so it must run before
 * the dialog is shown again.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Threading.Tasks;
using SolteLio.AppCompat.App;
using SolteLio.Threading.Tasks;
using Android;
using Android.OS;
using Android.Runtime;
using Android.Content;
using Android.Widget;

namespace SafeTrans.UI
{
	public class PleaseWaitDialog: AlertDialogEx
	{
		public PleaseWaitDialog(nint javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		public PleaseWaitDialog(Context context)
			: base(context, Resource.Style.AppCompat_Dialog_Alert_ExpiredOperationDialog)
		{
		}

		protected override void OnDisposing()
		{
			// Both sources are disposed after Dismiss. A using block accepts the tips source when
			// it is still null.
			using (_cancellationTokenSource)
			using (_tipsDelayCancellationTokenSource)
			{
				Dismiss();
			}

			base.OnDisposing();
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// The view is set before base.OnCreate builds the dialog. The buttons exist only after
			// that call, so the cancel handler is attached further down.
			var view = LayoutInflater.Inflate(Resource.Layout.PleaseWaitDialog, null);
			SetView(view);

			SetTitle(Context.Resources.GetString(Resource.String.PleaseWaitLabel));
			// The empty listener only makes the negative button appear; its real handling is the
			// Click handler added after base.OnCreate.
			SetButton((int)DialogButtonType.Negative, Context.Resources.GetString(Resource.String.CancelButton), (sender, args) => { });
			SetCancelable(true);
			SetCanceledOnTouchOutside(false);

			_tipsView = view.FindViewById<TextView>(Resource.Id.tips);

			var text = Context.GetString(Resource.String.PleaseWaitTip);
			var formattedText = string.Format(CultureInfo.InvariantCulture, "• {0}", text);
			_tipsView.SetText(formattedText, TextView.BufferType.Normal);

			_messageView = view.FindViewById<TextView>(Resource.Id.message);
			// A message assigned before the views existed is applied here.
			if (_message is not null)
			{
				_messageView.Text = _message;
			}

			base.OnCreate(savedInstanceState);

			// Setting Click on the button replaces the dialog's own click handling. Pressing
			// cancel therefore leaves the dialog open, showing the canceling message.
			GetButton((int)DialogButtonType.Negative).Click += OnCancelButton;

			_wakeLock = ((PowerManager)Context.GetSystemService(Context.PowerService))
				.NewWakeLock(WakeLockFlags.Partial | WakeLockFlags.OnAfterRelease, WakeLockTag);
		}

		protected override void OnStart()
		{
			base.OnStart();

			var progressBar = (ProgressBar)FindViewById(Android.Resource.Id.Progress);
			progressBar.Visibility = Android.Views.ViewStates.Invisible;
			progressBar.Visibility = Android.Views.ViewStates.Visible;

			// Paired with the release in OnStop, so each start and stop holds the lock once.
			_wakeLock.Acquire();

			// Each start gets a new delay source. If 30 seconds pass without cancellation,
			// OnTipsDelayCompleted shows the tip.
			_tipsDelayCancellationTokenSource = new();
			TaskEx.Delay(TipsDelay, _tipsDelayCancellationTokenSource.Token)
				.ContinueOnContext(OnTipsDelayCompleted);
		}

		protected override void OnStop()
		{
			_wakeLock.Release();

			// Stopping cancels the pending tip delay and also the operation token, so leaving the
			// dialog ends the operation.
			if (_tipsDelayCancellationTokenSource is not null and not { IsCancellationRequested: true })
			{
				_tipsDelayCancellationTokenSource.Cancel();
			}

			if (_cancellationTokenSource is not { IsCancellationRequested: true })
			{
				_cancellationTokenSource!.Cancel();
			}
		}

		void HandleCancel()
		{
			// The flag stops repeated cancel or back presses from resetting the message. It holds
			// until Reset clears it.
			if (_canceling)
			{
				return;
			}

			_canceling = true;

			Message = OwnerActivity.Resources.GetString(Resource.String.CancelingLabel);

			_cancellationTokenSource!.Cancel();
		}

		void OnCancelButton(object? sender, EventArgs eventArgs)
		{
			HandleCancel();
		}

		void OnTipsDelayCompleted(Task task)
		{
			if (task.IsRanToCompletion() && _tipsView is not null)
			{
				_tipsView.Visibility = Android.Views.ViewStates.Visible;
			}
		}

		[Obsolete("Should be updated to use the back button dispatcher: https://developer.android.com/guide/navigation/navigation-custom-back#activity_onbackpressed")]
		public override void OnBackPressed()
		{
			HandleCancel();
		}

		public void Reset()
		{
			if (_tipsView is not null)
			{
				_tipsView.Visibility = Android.Views.ViewStates.Gone;
			}

			Message = "";
			_canceling = false;
			
			_cancellationTokenSource = new();
			// With the tips source null, OnStop skips the tip cancel until OnStart creates a new
			// source.
			_tipsDelayCancellationTokenSource = null;
		}

		public new CancellationToken CancellationToken => _cancellationTokenSource!.Token;

		public string? Message
		{
			get { return _message; }
			set
			{
				_message = value;
				if (_messageView is not null)
				{
					_messageView.Text = value;
				}
			}
		}

		CancellationTokenSource? _cancellationTokenSource = new();

		string? _message;

		bool _canceling;
		TextView? _messageView;
		TextView? _tipsView;
		PowerManager.WakeLock? _wakeLock;

		const string WakeLockTag = "SafeTrans.UI.PleaseWaitDialog.Wake.Lock";

		static readonly TimeSpan TipsDelay = TimeSpan.FromSeconds(30);
		CancellationTokenSource? _tipsDelayCancellationTokenSource;
	}
}
