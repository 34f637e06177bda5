/*
 * Runs the chat screen for a MessageRoomViewModel. OnCreate finds the views, wires the input,
 * call, camera and send handlers, and then tells the view model the view is open. OnBind links
 * view-model properties to the presence icon, the participant text and the typing notice, and sets
 * a ChatHistoryAdapter on the list. OnUnbind stops the typing animation and detaches that adapter.
 * Photos come back through OnActivityResult, which caches the returned path and queues the cached
 * file for upload.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Android.Text;
using Net.Velvolor.Jumpingbeans;
using SolteLio.Commands;
using SolteLio.Data;
using SolteLio.Drawing;
using SolteLio.Reactive.ObjectModel;
using SolteLio.Widget;
using SolteLio.Applications;
using SolteLio.Applications.SafeZoneApp.Screens.Messages;
using SafeZoneApp.UI.PhotoTaking;
using SolteLio.Diagnostics;
using SolteLio.UI;
using SolteLio.Threading.Tasks;
using SolteLio.Applications.Services;

namespace SafeZoneApp.UI.Chat
{
	[Activity(Label = "@string/ChatActivityTitle", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon", Theme = "@style/SolteLioTheme.Light", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ChatActivity : SolteLioActivity<MessageRoomViewModel>
	{
		private ImageView _callButton;
		private ImageView _cameraButton;
		private EditText _chatInputTextField;
		private ListView _listView;
		private TextView _participantListMessage;
		private ImageView _participantPresence;
		private ImageView _sendButton;
		private TextView _typingNotification;
		private JumpingBeans _typingNotificationAnimation;

		private IImageCacheService ImageCacheService => Resolve<IImageCacheService>();
		private IDevicePermissionsService DevicePermissionsService => Resolve<IDevicePermissionsService>();

		/// <summary>
		/// Only results for request code 2, the code the camera button starts RequestPhotoActivity
		/// with, are handled here; cancelled or other results are ignored.
		/// </summary>
		protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (resultCode == Result.Ok && requestCode == 2)
			{
				string attachmentPath = data.GetStringExtra("data");
				// A null or relative path makes the Uri constructor throw inside this block, so
				// that case is logged rather than queued.
				try
				{
					string imagePath = await ImageCacheService.GetPathAsync(new Uri(attachmentPath), AsyncOptions.None);
					ViewModel.QueueUploadPhoto(imagePath);
				}
				catch (Exception ex)
				{
					Tracer.For(this).With(ex).Error($"Failed to cache and queue chat image: {attachmentPath}");
				}
			}
		}

		protected override void OnBind()
		{
			// Each binding pairs a view-model property name with a getter and an action that
			// pushes the value into a view; a null presence icon clears the image.
			UIHelper.Bind(ViewModel, x => nameof(x.PresenceIcon), x => x.PresenceIcon, x => _participantPresence.SetImageDrawable(x?.GetDrawable()));
			UIHelper.Bind(ViewModel, x => nameof(x.ParticipantListMessageText), x => x.ParticipantListMessageText, x => _participantListMessage.SetText(x, TextView.BufferType.Normal));
			// Visibility and text changes both go to the same handler, which reads both properties
			// fresh, so either change redraws the notice.
			UIHelper.Bind(ViewModel, x => nameof(x.IsTypingNotificationVisible), x => x.IsTypingNotificationVisible, _ => OnParticipantTypingNotificationChanged());
			UIHelper.Bind(ViewModel, x => nameof(x.TypingNotificationText), x => x.TypingNotificationText, _ => OnParticipantTypingNotificationChanged());

			// The adapter is created through BindingDisposable, and OnUnbind detaches it from the
			// list again.
			_listView.Adapter = BindingDisposable.Add(() => new ChatHistoryAdapter(this, ViewModel.EventViewModels));
		}

		/// <summary>
		/// The permission is requested on every tap, and the view model places the call only when
		/// it is granted; any other result does nothing.
		/// </summary>
		private async void OnCallButtonClicked(object sender, EventArgs e)
		{
			var result = await DevicePermissionsService.RequestPhoneCallPermissionAsync();
			if (result == DevicePermissionRequestResult.Granted)
			{
				ViewModel.OnCallButtonPressed();
			}
		}

		private void OnCameraButtonClicked(object sender, EventArgs e)
		{
			this.StartActivityForResult(RequestPhotoActivity.NewIntent(this, false), 2);
		}

		private void OnChatInputTextFieldOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
		{
			// Every text change, including deletions, reports typing to the view model.
			ViewModel.OnTypingStarted();
		}

		/// <summary>
		/// SetContentView must run before any FindViewById, and the toolbar must be set before
		/// SupportActionBar is used. OnViewOpened comes last, once every view and handler is wired.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.ChatLayout);

			SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.ChatToolbar));
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			_chatInputTextField = FindViewById<EditText>(Resource.Id.ChatInputTextField);
			_chatInputTextField.TextChanged += OnChatInputTextFieldOnTextChanged;

			_listView = FindViewById<ListView>(Resource.Id.ChatHistoryListView);

			_callButton = FindViewById<ImageView>(Resource.Id.CallParticipantButton);
			_callButton.Click += OnCallButtonClicked;

			_cameraButton = FindViewById<ImageView>(Resource.Id.TakeChatPhotoButton);
			_cameraButton.Click += OnCameraButtonClicked;

			_sendButton = FindViewById<ImageView>(Resource.Id.SendChatMessageButton);
			_sendButton.Click += OnSendButtonClicked;

			_participantPresence = FindViewById<ImageView>(Resource.Id.ChatParticipantPresenceImage);
			_participantListMessage = FindViewById<TextView>(Resource.Id.ChatParticipantListMessageTextField);
			_typingNotification = FindViewById<TextView>(Resource.Id.ChatTypingNotification);

			// An animation exists from the start, so the first StopJumping in the typing handler
			// has something to stop.
			_typingNotificationAnimation = JumpingBeans.With(_typingNotification).AppendJumpingDots().Build();

			ViewModel.OnViewOpened();
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Pressing the support action bar home button is the same as pressing Android system Back
			if (item.ItemId == Android.Resource.Id.Home)
			{
				// The view model is told the view closed before the activity finishes.
				ViewModel.OnViewClosed();
				Finish();
				return true;
			}
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// The animation is built from the text the view holds when it is built. Setting new text
		/// therefore needs a fresh animation, and the old one is stopped first.
		/// </summary>
		private void OnParticipantTypingNotificationChanged()
		{
			if (ViewModel.IsTypingNotificationVisible)
			{
				_typingNotificationAnimation?.StopJumping();
				_typingNotification.SetText(ViewModel.TypingNotificationText, TextView.BufferType.Normal);
				_typingNotificationAnimation = JumpingBeans.With(_typingNotification).AppendJumpingDots().Build();
				_typingNotification.Visibility = ViewStates.Visible;
			}
			else
			{
				// Hiding the notice leaves the current animation in place; it is only stopped on
				// the next show or in OnUnbind.
				_typingNotification.Visibility = ViewStates.Gone;
			}
		}

		private void OnSendButtonClicked(object sender, EventArgs e)
		{
			// Null or empty input is not sent, but whitespace-only text is, because IsNullOrEmpty
			// does not trim.
			if (string.IsNullOrEmpty(_chatInputTextField.Text))
			{
				return;
			}
			ViewModel.OnMessageEntered(_chatInputTextField.Text);
			_chatInputTextField.Text = null;
		}

		protected override void OnUnbind()
		{
			// The animation is cleared as well as stopped, so the typing handler's null check
			// skips it until it is rebuilt.
			_typingNotificationAnimation?.StopJumping();
			_typingNotificationAnimation = null;
			_listView.Adapter = null;
		}
	}
}
