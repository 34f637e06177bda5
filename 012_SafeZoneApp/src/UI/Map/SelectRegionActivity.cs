/*
 * Lists safe zones and their regions through a SelectRegionAdapter and opens RegionsActivity on
 * the region the user taps. The adapter is created once in OnCreate and refilled from the
 * service's current safe zones each time the activity starts, so the list picks up changes made
 * while it was stopped. Taps on rows that are not region rows are ignored.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using SolteLio.Applications.Services;
using SolteLio.UI;
using System.Threading;
using AndroidBundle = Android.OS.Bundle;
using SolteLio;

namespace SafeZoneApp.UI.Map
{
    [Activity(Label = "@string/SelectRegionActifityTitle"
             , Icon = "@drawable/Icon"
             , RoundIcon = "@drawable/RoundIcon"
             , Theme = "@style/SolteLioTheme.Light"
             , ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class SelectRegionActivity : SolteLioActivity
    {
        private SelectRegionAdapter _adapter;
        /// <summary>
        /// Created in OnStart and cancelled, disposed and cleared in OnStop, so it exists only
        /// while the activity is started.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        private ISafeZoneService SafeZoneService => Resolve<ISafeZoneService>();

        protected override void OnCreate(AndroidBundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _adapter = new SelectRegionAdapter(this);

            SetContentView(Resource.Layout.SelectRegionActivity);
            SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar));

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            var listView = FindViewById<ListView>(Resource.Id.selectRegionListView);
            listView.Adapter = _adapter;
            listView.ItemClick += OnItemClick;
        }

        private void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Every item is a SelectRegionHolder, and only Region rows lead anywhere.
            var holder = (SelectRegionHolder)_adapter.GetItem(e.Position);
            if (holder.RowType != SelectRegionRowType.Region)
                return;

            // Passes both ids so RegionsActivity opens with the tapped region selected.
            var intent = RegionsActivity.CreateIntent(this, holder.SafeZone.Id, holder.Region.Id);
            StartActivity(intent);
        }

        public override bool OnOptionsItemSelected([NotNull] IMenuItem item)
        {
            // The toolbar's up arrow closes this activity.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnStart()
        {
            base.OnStart();
            _cancellationTokenSource = new CancellationTokenSource();
            // Runs on every start, not only the first, so returning to the list shows current
            // data.
            _adapter.Update(SafeZoneService.SafeZones);
        }

        protected override void OnStop()
        {
            base.OnStop();
            using (_cancellationTokenSource)
                _cancellationTokenSource.Cancel();
            _cancellationTokenSource = null;
        }
    }
}
