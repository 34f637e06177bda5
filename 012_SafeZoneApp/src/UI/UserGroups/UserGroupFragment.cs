/*
 * Lists notification user groups and lets the user join or leave them with a checkbox. Each
 * OnStart creates a fresh UserGroupsModel, adapter and cancellation source, shows the loading
 * panel and starts a retrieval: for one safe zone when an id was given, otherwise for all of them.
 * OnModelRetrieveGroupsComplete handles the result. It hides the panel and fills the adapter,
 * under safe-zone headers when no id was given, or it traces the failure and shows a toast. OnStop
 * detaches the adapter, then cancels and disposes the source, which signals cancellation to
 * pending retrievals and membership changes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AndroidX.Fragment.App;
using SolteLio.Applications;
using SolteLio.Applications.SafeZoneApp.Screens.Main;
using SolteLio.Applications.SafeZoneApp.Screens.UserGroups;
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;
using Android.Views;
using Android.Widget;
using SolteLio.Diagnostics;
using SolteLio.UI;
using SolteLio;

namespace SafeZoneApp.UI.UserGroups
{
    public class UserGroupFragment : SolteLioFragment<MainViewModel>
    {
        private readonly XServerId _safeZoneId;

        private UserGroupsAdapter _adapter;
        private CancellationTokenSource _cancellationTokenSource;
        private ListView _listView;
        private View _loadingPanel;
        private UserGroupsModel _userGroupsModel;


        /// <summary>
        /// The parameterless form leaves _safeZoneId null, which selects the all-safe-zones
        /// retrieval and the grouped adapter layout.
        /// </summary>
        public UserGroupFragment()
        {
        }


        public UserGroupFragment([NotNull] XServerId safeZoneId)
        {
            _safeZoneId = safeZoneId;
        }


        #region Services

        private ISafeZoneService SafeZoneService
        {
            get { return Resolve<ISafeZoneService>(); }
        }

        #endregion


        #region Properties

        /// <summary>
        /// A new value is built from the current source on each access, so it can only be used
        /// between OnStart and OnStop; after OnStop the source is null.
        /// </summary>
        private AsyncOptions AsyncOptions
        {
            get { return new AsyncOptions(_cancellationTokenSource.Token); }
        }

        #endregion


        private async void OnCheckboxClicked(UserGroupRow row)
        {
            try
            {
                // Only "member" and "nonmember" trigger a change, so rows in "adding" or
                // "removing" are ignored, and any failure is only traced.
                if (row.UserGroup.Membership == "member")
                {
                    await _userGroupsModel.RemoveAsync(row.UserGroup, AsyncOptions);
                }
                else if (row.UserGroup.Membership == "nonmember")
                {
                    await _userGroupsModel.AddAsync(row.UserGroup, AsyncOptions);
                }
            }
            catch (Exception x)
            {
                Tracer.With(x).Error("Failed to update user group membership.");
            }
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.UserGroupsPage, null);
            _listView = view.FindViewById<ListView>(Resource.Id.ListView);
            _loadingPanel = view.FindViewById(Resource.Id.LoadingPanel);
            return view;
        }


        private void OnModelRetrieveGroupsComplete(Task<IEnumerable<UserGroup>> task)
        {
            _loadingPanel.Visibility = ViewStates.Gone;

            if (task.IsRanToCompletion())
            {
                // With no id, the result is matched against SafeZoneService.SafeZones so that each
                // zone gets a header row followed by its groups.
                if (_safeZoneId != null)
                {
                    _adapter.Update(task.Result);
                }
                else
                {
                    _adapter.Update(SafeZoneService.SafeZones, task.Result);
                }
            }
            else if (task.IsFaulted)
            {
                Tracer.Error(task.Exception);

                // Activity is null once the fragment is detached from its activity, and then the
                // toast is skipped.
                if (Activity != null)
                {
                    Toasts.ShowError(Activity, task.Exception, ToastLength.Short);
                }
            }
        }


        public override void OnStart()
        {
            base.OnStart();

            _userGroupsModel = new UserGroupsModel(new UserGroupsModelSettings(Resolve<IUserClientService>().UserClient));

            _loadingPanel.Visibility = ViewStates.Visible;

            // The adapter is created through BindingDisposable, which takes charge of disposing it
            // and therefore its rows.
            _listView.Adapter = _adapter = BindingDisposable.Add(() => new UserGroupsAdapter(Activity, OnCheckboxClicked));

            _cancellationTokenSource = new CancellationTokenSource();

            if (_safeZoneId != null)
            {
                UIHelper.ContinueOnContextSafe<IEnumerable<UserGroup>>(
                    _userGroupsModel.RetrieveNotificationGroupsAsync(_safeZoneId, AsyncOptions),
                    OnModelRetrieveGroupsComplete);
            }
            else
            {
                UIHelper.ContinueOnContextSafe<IEnumerable<UserGroup>>(
                    _userGroupsModel.RetrieveNotificationGroupsAsync(AsyncOptions),
                    OnModelRetrieveGroupsComplete);
            }
        }


        public override void OnStop()
        {
            base.OnStop();

            _listView.Adapter = null;

            using (_cancellationTokenSource)
            {
                _cancellationTokenSource.Cancel();
            }
            _cancellationTokenSource = null;
        }


        #region Tracing

        private static readonly Tracer Tracer = Tracer.For<UserGroupFragment>();

        #endregion
    }
}
