using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using AndroidX.AppCompat.Widget;

using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

using SafeZoneApp.UI.DataForm;

namespace SafeZoneApp.UI.Profile {
	/// <summary>The Activity which allows the user to change their profile.</summary>
	[Activity(Label="@string/UpdateProfileActivityTitle",Icon="@drawable/Icon",RoundIcon="@drawable/RoundIcon",Theme="@style/SolteLioTheme.Light",ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class SafeZoneUpdateProfileActivity: SolteLioActivity {		
		private Drawable _profileDrawable;
		private XDataForm _domainRegistrationForm;
		private IDictionary<XServerId,XDataForm> _safeZoneForms;
		private View _buttonPanel;
		private LinearLayout _formPanel;
		private DataFormViewAdapter _fieldViewAdapter;
		private IList<IDataFormView> _domainFieldViews = new List<IDataFormView>();
		private readonly IDictionary<IDataFormView,XServerId> _safeZoneFieldViews = new Dictionary<IDataFormView,XServerId>();
		private static readonly XDataName[] DomainFieldNames = { XSafeZoneUserFields.GivenName.Name, XSafeZoneUserFields.FamilyName.Name, XSafeZoneUserFields.MobilePhone.Name, XSafeZoneUserFields.PhotoUrl.Name };
		private bool _loaded;
		private PleaseWaitDialog _pleaseWaitDialog;
	
		#region Private methods
		private ISafeZoneService SafeZoneService { get { return Resolve<ISafeZoneService>(); } }		
		private IImageCacheService ImageCacheService { get { return Resolve<IImageCacheService>(); } }
		private IUserClientService UserClientService { get { return Resolve<IUserClientService>(); } }
			
		/// <summary>Get the options to use for <see cref="Task">Task</see> calls.</summary>
		private AsyncOptions AsyncOptions { get { return new AsyncOptions(_pleaseWaitDialog.CancellationToken); } }

		private bool IsValid {
			get { 
				// All() stops at the first false, so views after the first invalid one are neither
				// validated nor stored; the site views are only checked when every domain view
				// passes.
				var isDomainFormValid = _domainFieldViews.All(x => { return x.ValidateAndStore(true); });
				var isSafeZoneFormsValid = _safeZoneFieldViews.Keys.All(x => { return x.ValidateAndStore(true); });
				return isDomainFormValid && isSafeZoneFormsValid;
			}
		}
		private DataFormPhotoInputView PhotoView {
			get { return _domainFieldViews.FirstOrDefault(view => { return view is DataFormPhotoInputView; }) as DataFormPhotoInputView; }
		}

		/// <summary>Clos the <see cref="PleaseWaitDialog">PleaseWaitDialog</see>.</summary>
		private void ClosePleaseWaitDialog() {
			_pleaseWaitDialog.Dismiss();
			// Reset follows Dismiss so the dialog can be shown again with a fresh state, as
			// OnStart does before loading.
			_pleaseWaitDialog.Reset();
		}
		
		public void CreateDomainProfileCells() {
			_domainFieldViews = _fieldViewAdapter.CreateViews(_domainRegistrationForm, _formPanel).ToList();
			_domainFieldViews.ForEach(x => { _formPanel.AddView(x.View, LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent); });	
		}

		public void CreateSafeZoneFormCells() {
			var safeZones = SafeZoneService.SafeZones.ToList();
			foreach(var form in _safeZoneForms) {
				// Get the form and ID
				var pair = form;
				var safeZoneForm = form.Value;
				var safeZoneId = form.Key;
				
				// Check that the form contains fields resulting in actual cells being included when displayed
				if(!safeZoneForm.Fields.All(x => x.Type == "hidden")) {
					// Get the safezone that matches the ID
					var safeZone = safeZones.Find(x => x.Id == safeZoneId);
					// A form for a site missing from SafeZoneService is logged and skipped, so it
					// is never shown or saved.
					if(safeZone == null) Tracer.For(this).Error($"SafeZone with XId: [{safeZoneId}], not found in registered safezones");
					else {
						// Create the data form view
						_fieldViewAdapter.CreateViews(safeZoneForm,_formPanel,safeZone.ConfigFields.DisplayName).ForEach(x => {
							// Add them to the page
							_formPanel.AddView(x.View,LinearLayout.LayoutParams.MatchParent,LinearLayout.LayoutParams.WrapContent);
							// Track the form with the view it belongs to
							_safeZoneFieldViews.Add(x,pair.Key);
						});
					}
				}
			}
		}

		private void CreateViews() {
			// Create the data form views
			CreateDomainProfileCells();
			CreateSafeZoneFormCells();

			// Set the initial photo, if possible
			var photoView = PhotoView;
			// The cached profile photo is set here if it loaded before the views were built; a
			// photo chosen later comes in through Filename instead.
			if(photoView != default && _profileDrawable != default) photoView.Drawable = _profileDrawable;
			
			// Show the views
			_formPanel.Visibility = ViewStates.Visible;
			_buttonPanel.Visibility = ViewStates.Visible;
		}
		
		/// <summary>Handles cases where <see cref="Task">Task</see> calls did <b>not</b> <see cref="TaskStatus.RanToCompletion">RanToCompletion</see>.</summary>
		private void HandleNonCompletion(Task task) {
			// Any failed, cancelled or faulted load or save closes the activity after closing the
			// dialog.
			ClosePleaseWaitDialog();
			Finish();
		}
		
		/// <summary>Build the version of the domain registration form used by this class.</summary>
		/// <returns>a version of the domain registration form used by this class.</returns>
		private static XDataForm BuildDomainRegistrationForm() {
			var output = new XDataForm("form");
            output.Add(XSafeZoneUserFields.GivenName);
            output.Add(XSafeZoneUserFields.FamilyName);
            output.Add(XSafeZoneUserFields.MobilePhone);
            output.Add(XSafeZoneUserFields.PhotoUrl);
			return output;
		}

		/// <summary>Strip the domain fields from the specified form.</summary>
		/// <param name="form">the <see cref="XDataForm">XDataFrom</see> to strip the domain fields from.</param>
		/// <returns>the <see cref="XDataForm">XDataFrom</see> with the domain fields stripped.</returns>
		private static XDataForm StripDomainFields(XDataForm form) {
			// The form is cloned before fields are removed, so the profile's own form is left
			// whole; ToArray lets fields be removed during the loop.
			form = form.DeepClone();
			foreach(var field in form.Fields.ToArray()) if(DomainFieldNames.Contains(field.Name)) form.Remove(field);
			return form;
		}

		/// <summary>Retain the domain fields from the specified form.</summary>
		/// <param name="form">the <see cref="XDataForm">XDataFrom</see> to retain the domain fields from.</param>
		/// <returns>the <see cref="XDataForm">XDataFrom</see> with the domain fields retained.</returns>
		private static XDataForm RetainDomainFields(XDataForm form) {
			form = form.DeepClone();
			foreach(var field in form.Fields.ToArray()) if(!DomainFieldNames.Contains(field.Name)) form.Remove(field);
			return form;
		}

		/// <summary>Handles the <see cref="Task{T}">Task</see> that gets the profile image for cropping.</summary>
		/// <param name="task">the <see cref="Task">Task</see> that got the profile image for cropping.</param>
		private void OnGetProfileImageCompleted(Task<NImage> task) {
			if(task.IsRanToCompletion()) {
				_profileDrawable = task.Result.GetDrawable();
				var photoView = PhotoView;
				// A photo the user already chose (Filename set) is not replaced by the old one.
				if(photoView != default && string.IsNullOrEmpty(photoView.Filename)) photoView.Drawable = _profileDrawable;
			}
			else if(task.IsFaulted) Tracer.For(this).With(task.Exception).Error("An error occurred while loading the cached profile photo.");
		}

		/// <summary>Handles the <see cref="Task">Task</see> that gets user profiles.</summary>
		/// <param name="task">the <see cref="Task">Task</see> that gets user profiles.</param>
		private void OnGetProfilesCompleted(Task<XSafeZoneUserProfiles> task) {
			ClosePleaseWaitDialog();
			// An empty profile set is handled like a failed load, so the activity closes instead
			// of showing an empty form.
			if(task.IsRanToCompletion() && !task.Result.IsEmpty()) {
				// Get the profiles
				var profiles = task.Result;
				
				// Build the domain registration form
				_domainRegistrationForm = BuildDomainRegistrationForm();
				
				// Add the form values to the form
				profiles.Select(x => RetainDomainFields(x.DataForm)).ForEach(x => {
					// Each profile's copy of the domain fields is written in turn, so where
					// profiles differ the last one in the set decides the value and label shown.
					x.CopyFieldValuesTo(_domainRegistrationForm);
					x.CopyFieldLabelsTo(_domainRegistrationForm);
				});
				
				// Create the dictionary of the forms
				_safeZoneForms = profiles.ToDictionary(x => x.SafeZoneId, x => StripDomainFields(x.DataForm));

				// Create the views				
				CreateViews();
				
				// Set loaded
				_loaded = true;
				
				// Get the photo
				var photo = XSafeZoneUserFields.PhotoUrl.GetValueOrDefault(profiles.Select(x => x.DataForm));
				// The photo loads after the views exist, so it is kept in _profileDrawable and set
				// on the photo view when it arrives.
				if(photo != null) UIHelper.ContinueOnContextSafe(ImageCacheService.GetImageAsync(photo,AsyncOptions),OnGetProfileImageCompleted);
			}
			else HandleNonCompletion(task);
		}

		/// <summary>Called when the cancel button is clicked.</summary>
		/// <param name="sender">the object that raised the event.</param>
		/// <param name="e">the event data.</param>
		private void OnCancelButtonClick(object sender, EventArgs e) {
			// Close the soft keyboard
			if(CurrentFocus != null) {
				var imm = (InputMethodManager) GetSystemService(InputMethodService);
				imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
			}
				
			// Exit
			Finish();
		}
		
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
			// Request code 1 is the crop request; a cancelled or failed crop falls through to the
			// base handler and leaves the photo unchanged.
			if(requestCode == 1 && resultCode == Result.Ok) OnRequestCroppedPhotoComplete(data);
			else base.OnActivityResult(requestCode,resultCode,data);
		}
		
		protected override void OnCreate(Bundle savedInstanceState) {
			// Perform the base functionality
			base.OnCreate(savedInstanceState);

			// Set the please wait dialog
			_pleaseWaitDialog = new PleaseWaitDialog(this) { OwnerActivity = this };

			// Set the UI
			SetContentView(Resource.Layout.SafeZoneUpdateProfileActivity);
			SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar));
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			_formPanel = FindViewById<LinearLayout>(Resource.Id.formPanel);
			_buttonPanel = FindViewById(Resource.Id.buttonPanel);
			var buttonOk = FindViewById(Resource.Id.buttonOk);
			var buttonCancel = FindViewById(Resource.Id.buttonCancel);
			// The panels stay hidden until CreateViews has filled the form, so an empty form is
			// never shown with live buttons.
			_formPanel.Visibility = ViewStates.Gone;
			_buttonPanel.Visibility = ViewStates.Gone;
			
			// Create the data form view adapter
			_fieldViewAdapter = new DataFormViewAdapter(this);
			
			// Connect the buttons
			buttonOk.Click += OnUpdateButtonClick;
			buttonCancel.Click += OnCancelButtonClick;

			// Restore any previsouly saved data
			if(savedInstanceState != null) {
				// Restore data forms
				OnRestoreFormInstanceState(savedInstanceState);
				
				// Restore the views if they were saved
				if(_domainRegistrationForm != default && _safeZoneForms != default) {
					// Create the views
					CreateViews();				
					
					// Restore the data into them
					OnRestoreViewInstanceState(savedInstanceState);

					// Mark loaded
					_loaded = true;
				}
			}
		}

		protected override void OnDestroy() {
			base.OnDestroy();
			// The dialog is disposed after the base call; the null check covers a destroy that
			// happens before OnCreate set it.
			_pleaseWaitDialog?.Dispose();
		}

		public override bool OnOptionsItemSelected([NotNull] IMenuItem item) {
			// Exit when the home button is pressed
			if(item.ItemId == Android.Resource.Id.Home) {
				Finish();
				return true;
			}
			return base.OnOptionsItemSelected(item);
		}
		
		/// <summary>Handle the result of our starte activity for cropping an image.</summary>
		/// <param name="data">the intent with the requested cropped photo information.</param>
		private void OnRequestCroppedPhotoComplete([NotNull] Intent data) {
			var photoView = PhotoView;
			if(photoView != default) {
				// Get the filename of the cropped photo
				var filename = data.Extras?.GetString("data");
				
				// If it exists, queue it to load as soon as we are resumed
				if(filename != default)  photoView.Filename = filename;
			}
		}
		
		/// <summary>Restore the data forms from the <see cref="Bundle">Bundle</see>.</summary>
		/// <param name="savedInstanceState">the <see cref="Bundle">Bundle</see> to restore the data forms from.</param>
		private void OnRestoreFormInstanceState(Bundle savedInstanceState) {
			// Restore the domain form
			_domainRegistrationForm = DataFormStateStore.RestoreDomainForm(savedInstanceState);
			
			// Restore the safezone forms
			var count = DataFormStateStore.RestoreSafeZoneFormCount(savedInstanceState);
			// A count of zero gives an empty dictionary, so a saved state with no site forms still
			// restores the views; a missing ID list leaves _safeZoneForms null and the data is
			// loaded again.
			if(count > 0) {
				// Restore the safezone form IDs
				var safeZoneFormIds = DataFormStateStore.RestoreSafeZoneFormIds(savedInstanceState);
				if(safeZoneFormIds != default) {
					// Start the safezone forms
					_safeZoneForms = new Dictionary<XServerId,XDataForm>();
				
					// Restore each safezone form
					foreach(var safeZoneFormId in safeZoneFormIds) _safeZoneForms[safeZoneFormId] = DataFormStateStore.RestoreSafeZoneForm(savedInstanceState,safeZoneFormId);
				}
			}
			else _safeZoneForms = new Dictionary<XServerId,XDataForm>();
		}
		
		/// <summary>Restore the view data from the <see cref="Bundle">Bundle</see>.</summary>
		/// <param name="savedInstanceState">the <see cref="Bundle">Bundle</see> to restore the data from.</param>
		private void OnRestoreViewInstanceState(Bundle savedInstanceState) {
			// Load the domain registration form data into the cell views
			foreach(var view in _domainFieldViews) DataFormStateStore.RestoreDomainViewState(savedInstanceState,view);
			foreach(var view in _safeZoneFieldViews) DataFormStateStore.RestoreViewState(savedInstanceState,view.Value,view.Key);
		}
				
		protected override void OnSaveInstanceState(Bundle outState) {			
			// Save the data forms and views if they were loaded
			if(_loaded) {
				// Save the domain form
				DataFormStateStore.SaveDomainForm(outState,_domainRegistrationForm);

				// Save the safezone forms
				DataFormStateStore.SaveSafeZoneFormCount(outState,_safeZoneForms.Count);
				// The form count is saved first because the restore reads it to decide whether any
				// site forms follow.
				foreach(var pair in _safeZoneForms) DataFormStateStore.SaveSafeZoneForm(outState,pair.Key,pair.Value);

				// Save the views
				foreach(var view in _domainFieldViews) DataFormStateStore.SaveDomainViewState(outState,view);
				foreach(var view in _safeZoneFieldViews) DataFormStateStore.SaveSafeZoneViewState(outState,view.Value,view.Key);
			}
			
			// Perform the base functionality
			base.OnSaveInstanceState(outState);
		}
		
		protected override void OnStart() {
			// Perform the base functionality
			base.OnStart();

			// Get the user info
			if(!_loaded) {
				// Show the pleasewait dialog
				_pleaseWaitDialog.Reset();
				_pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWait_LoadingData);
				_pleaseWaitDialog.Show();
				
				// Get the profile
				UIHelper.ContinueOnContextSafe(UserClientService.UserClient.GetProfilesAsync(AsyncOptions),OnGetProfilesCompleted);
			}
		}

		/// <summary>Called when the update button is clicked.</summary>
		/// <param name="sender">the object that raised the event.</param>
		/// <param name="e">the event data.</param>
		private void OnUpdateButtonClick(object sender, EventArgs e) {
			// Close the soft keyboard
			if(CurrentFocus != null) {
				var imm = (InputMethodManager) GetSystemService(InputMethodService);
				imm.HideSoftInputFromWindow(CurrentFocus.WindowToken,HideSoftInputFlags.NotAlways);
			}
			if(IsValid) {
				// Show the please wait dialog
				_pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWait_RegistrationUpdate);
				_pleaseWaitDialog.Show();
				
				// Send the registration
				UIHelper.ContinueOnContextSafe(UpdateProfilesAsync(AsyncOptions),OnUpdateProfileCompleted);
			}
			else Toast.MakeText(this,Resources.GetString(Resource.String.ProfileUpdateRequiredFields),ToastLength.Short).Show();
		}

		/// <summary>Handles the <see cref="Task">Task</see> that updates the user's profile.</summary>
		/// <param name="task">the <see cref="Task">Task</see> that updated the user's profile.</param>
		private void OnUpdateProfileCompleted(Task task) {
			if(task.IsRanToCompletion()) {
				// Close the soft keyboard
				if(CurrentFocus != null) {
					var imm = (InputMethodManager) GetSystemService(InputMethodService);
					imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
				}
				
				// Close the please wait dialog
				ClosePleaseWaitDialog();
				Finish();
			}
			else HandleNonCompletion(task);
		}
		
		/// <summary>Upload all SZUP changes.</summary>
		/// <param name="asyncOptions">the <see cref="AsyncOptions">AsyncOptions</see> to use for async calls.</param>
		/// <returns>the <see cref="Task">Task</see> performing the functionality.</returns>
		private async Task UpdateProfilesAsync(AsyncOptions asyncOptions) {
			// Define local values
			var isNameChanged = false;
			var isMobilePhoneChanged = false;
			// isPhotoChanged starts true, so the later assignment never changes it; whether the
			// photo is uploaded depends only on PhotoView.Filename being non-empty.
			var isPhotoChanged = true;
			
			//  Check what was changed
			_domainFieldViews.ForEach(x => {
				if(x.IsChanged) {
					// Given and family name share one flag because both go in the same profile
					// update; a field named PhotoHash is only counted if the domain form holds
					// such a field.
					if(x.DataField.Name == XSafeZoneUserFields.GivenName.Name || x.DataField.Name == XSafeZoneUserFields.FamilyName.Name) isNameChanged = true;
					else if(x.DataField.Name == XSafeZoneUserFields.MobilePhone.Name) isMobilePhoneChanged = true;
					else if(x.DataField.Name == XSafeZoneUserFields.PhotoHash.Name) isPhotoChanged = true;
				}
			});

			// Upload the profile if some values have changes
			if(isNameChanged || isMobilePhoneChanged) {
				// The domain fields are sent together as one profile with no SafeZoneId, so a
				// change to any one of them sends all three current values from
				// _domainRegistrationForm.
				var item = new XSafeZoneUserProfile {
					Fields = {
						GivenName = _domainRegistrationForm.GetValue<string>(XSafeZoneUserFields.GivenName),
						FamilyName = _domainRegistrationForm.GetValue<string>(XSafeZoneUserFields.FamilyName),
						MobilePhone = _domainRegistrationForm.GetValue<PhoneNumber>(XSafeZoneUserFields.MobilePhone)
					}
				};
				// The calls are awaited one after another, so a failure or cancellation stops the
				// later uploads and lets the earlier ones stand.
				await UserClientService.UserClient.SetProfileAsync(item,asyncOptions);
			}

			// Upload the profile if the photo has changed
			var filename = PhotoView.Filename;
			// The stream factory opens the cropped file only when the upload asks for it, so the
			// file must still exist at that point; the upload is sent as JPEG.
			if(isPhotoChanged && !string.IsNullOrEmpty(filename)) await UserClientService.UserClient.UpdateCommonUserPhotoAsync(() => { return File.OpenRead(filename); },"image/jpeg",asyncOptions.To<StreamProgress>());
			
			// Find all safezones where the form changed
			var safeZoneIds = _safeZoneFieldViews.Where(x => { return x.Key.IsChanged; }).Select(x => { return x.Value; }).Distinct();
			foreach(var safeZoneId in safeZoneIds) {
				// Get the safeZone form
				var safeZoneForm = _safeZoneForms[safeZoneId];

				// Create the profile to save
				var item = new XSafeZoneUserProfile {
					SafeZoneId = safeZoneId,
					DataForm = safeZoneForm.WithoutMetadata(true,true)
				};
				
				// Save the profile
				await UserClientService.UserClient.SetProfileAsync(item,asyncOptions);
			}
		}
		#endregion
	}
}
