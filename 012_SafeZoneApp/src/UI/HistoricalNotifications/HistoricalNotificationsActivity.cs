/*
 * Lists past push notifications grouped into sections, with one view holder for section headers
 * and one for notification rows. The activity finds its views in OnCreate; OnBind then fills the
 * list from the section view models, toggles the spinner and the choice between the empty message
 * and the list, and sends the manage button to the user groups screen. A NotificationUrlSelected
 * navigation from the view model is handled by OpenUrl, which asks the system to view the link.
 * The row holder builds a title from time and title text, and its buttons call whatever actions
 * the most recent OnBind stored.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.Core;
using SolteLio.Applications.Notifications;
using SolteLio.Applications.SafeZone;
using SolteLio.Applications.SafeZoneApp.Screens.Notifications;
using SolteLio.Core;
using SolteLio.Data;
using SolteLio.Linq;
using SolteLio.UI;
using SolteLio.Views;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace SafeZoneApp.UI.HistoricalNotifications
{
	[Activity(Label = "@string/HistoricalNotificationsActivityTitle",
		Icon = "@drawable/Icon",
		RoundIcon = "@drawable/RoundIcon",
		Theme = "@style/SolteLioTheme.Dark",
		ScreenOrientation = ScreenOrientation.Portrait)]
	public class HistoricalNotificationsActivity : SolteLioActivity<HistoricalNotificationsViewModel>
	{
		ListView _listView;
		View _manageUserGroupsButton;
		TextView _noMessagesAvailable;
		ProgressBar _progressBar;

		protected override void OnBind()
		{
			// The adapter is created through BindingDisposable and removed from the list again in
			// OnUnbind.
			_listView.Adapter = BindingDisposable.Add(() => new HistoricalNotificationsAdapter(this, ViewModel.SectionViewModels));

			UIHelper.Bind(ViewModel, x => x.ShouldDisplayActivityAnimation, x => _progressBar.Visibility = x ? ViewStates.Visible : ViewStates.Gone);

			// The label and the list read the same flag with opposite mappings, so exactly one of
			// them is visible at a time.
			UIHelper.Bind(ViewModel, x => x.ShouldDisplayNoMessagesAvailable, x => _noMessagesAvailable.Visibility = x ? ViewStates.Visible : ViewStates.Gone);

			UIHelper.Bind(ViewModel, x => x.ShouldDisplayNoMessagesAvailable, x => _listView.Visibility = x ? ViewStates.Gone : ViewStates.Visible);

			UIHelper.Subscribe(x => _manageUserGroupsButton.Click += x, x => _manageUserGroupsButton.Click -= x, (sender, args) => { TransitionToUserGroupsActivity(); });

			ViewModel.OnNavigate<NotificationUrlSelected>(OpenUrl);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(SafeZoneApp.Resource.Layout.HistoricalNotificationsActivity);

			// Instantiate the toolbar
			SetToolbar(FindViewById<Toolbar>(SafeZoneApp.Resource.Id.toolbar));
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			_listView = FindViewById<ListView>(SafeZoneApp.Resource.Id.list_view);
			_progressBar = FindViewById<ProgressBar>(SafeZoneApp.Resource.Id.progress_wheel);
			_noMessagesAvailable = FindViewById<TextView>(SafeZoneApp.Resource.Id.no_messages_available);
			_manageUserGroupsButton = FindViewById<View>(SafeZoneApp.Resource.Id.user_group_manage_button);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		protected override void OnUnbind() => _listView.Adapter = null;

		bool OpenUrl(NotificationUrlSelected urlSelected)
		{
			// A missing event or missing URL reports false and starts nothing; otherwise the
			// method reports true, even if no app could open the link.
			if (urlSelected?.Url == null)
				return false;

			// ActionView with only a URI lets the system choose which installed app opens it.
			Android.Net.Uri uri = Android.Net.Uri.Parse(urlSelected.Url.ToString());
			Intent intent = new Intent(Intent.ActionView, uri);

			try
			{
				StartActivity(intent);
			}
			catch(ActivityNotFoundException ex)
			{
				// Thrown when no app can handle the URI; a short error toast is shown so the
				// activity keeps running.
				Toasts.ShowError(this, ex, ToastLength.Short);
			}

			return true;
		}

		void TransitionToUserGroupsActivity()
		{
			var intent = new Intent(this, typeof(UserGroups.UserGroupsActivity));
			// The activity is not finished, so Back from user groups returns here.
			StartActivity(intent);			
		}
	}

	public class HistoricalNotificationsHeaderViewHolder : ViewHolder<HistoricalNotificationsSectionViewModel>
	{
		#region Fields

		TextView _label;

		#endregion

		#region Constructors

		public HistoricalNotificationsHeaderViewHolder(Context context, IBindingObject bindingObject)
			: base(context, bindingObject)
		{

		}

		#endregion

		#region Methods

		public override View CreateView(LayoutInflater inflater)
		{
			// Inflated with no parent and no attachment, so the list itself places the view.
			View layout = inflater.Inflate(SafeZoneApp.Resource.Layout.ListItem_NotificationSectionHeader, null, false);

			_label = layout.FindViewById<TextView>(SafeZoneApp.Resource.Id.header_text);

			return layout;
		}

		protected override void OnBind(HistoricalNotificationsSectionViewModel viewModel) => UIHelper.Bind(viewModel, x => x.HeaderText, x => _label.Text = x);

		#endregion
	}

	public class HistoricalNotificationsRowViewHolder : ViewHolder<PushNotificationViewModel>
	{
		#region Fields

		TextView _body;
		View _checkInButton;
		View _linkButton;
		Action _onCheckInClick;
		Action _onLinkClick;
		TextView _title;
		#endregion

		#region Constructors

		public HistoricalNotificationsRowViewHolder(Context context, IBindingObject bindingObject)
			: base(context, bindingObject)
		{

		}

		#endregion

		#region Methods

		public override View CreateView(LayoutInflater inflater)
		{
			View layout = inflater.Inflate(SafeZoneApp.Resource.Layout.ListItem_Notification, null, false);

			_title = layout.FindViewById<TextView>(SafeZoneApp.Resource.Id.title_text);
			_body = layout.FindViewById<TextView>(SafeZoneApp.Resource.Id.body_text);
			_linkButton = layout.FindViewById<View>(SafeZoneApp.Resource.Id.url_button);
			_checkInButton = layout.FindViewById<View>(SafeZoneApp.Resource.Id.check_in_button);
			// The handlers are attached once per created view and call through the fields, so
			// rebinding a recycled view only swaps the actions and never stacks extra handlers.
			_linkButton.Click += (sender, e) => { _onLinkClick?.Invoke(); };
			_checkInButton.Click += (sender, e) => { _onCheckInClick?.Invoke(); };

			return layout;
		}

		protected override void OnBind(PushNotificationViewModel viewModel)
		{
            // Either a title change or a timestamp change rebuilds the whole title; the lambda
            // ignores the bound value and rereads the view model.
            UIHelper.Bind(viewModel, x => x.TitleLabelText, x => SetNotificationTitle(viewModel));

            UIHelper.Bind(viewModel, x => x.Timestamp, x => SetNotificationTitle(viewModel));

			UIHelper.Bind(viewModel, x => x.BodyLabelText, x => _body.Text = x);

			// Visibility and enabled state are bound separately, so the check-in button can be
			// visible but disabled.
			UIHelper.Bind(viewModel, x => x.IsCheckInButtonHidden, x => _checkInButton.Visibility = x ? ViewStates.Gone : ViewStates.Visible);

			UIHelper.Bind(viewModel, x => x.IsCheckInButtonEnabled, x => _checkInButton.Enabled = x);

			UIHelper.Bind(viewModel, x => x.IsUrlHidden, x => _linkButton.Visibility = x ? ViewStates.Gone : ViewStates.Visible);

			// Replaced on every bind, so a click always reaches the view model now shown in this
			// row.
			_onCheckInClick = viewModel.OnCheckInButtonPressed;
			_onLinkClick = viewModel.OnUrlButtonPressed;
		}

        void SetNotificationTitle(PushNotificationViewModel viewModel)
        {
            // The result has the form "time - title", for example "10:30 - Drill"; if IsEmpty
            // reports the title as empty, the NotificationDefaultTitle string resource takes its
            // place.
            _title.Text = $"{viewModel.TimeLabelText} - {(viewModel.TitleLabelText.IsEmpty() ? GetString(Resource.String.NotificationDefaultTitle) : viewModel.TitleLabelText)}";
        }

		#endregion
	}
}
