/*
 * Hosts the user groups list in a dark-themed portrait activity whose toolbar up arrow closes it.
 */
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using SolteLio.UI;
using AndroidX.AppCompat.Widget;


namespace SafeZoneApp.UI.UserGroups
{
    [Activity(
        Label = "@string/UserGroupsActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Dark",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserGroupsActivity : SolteLioActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.UserGroupsActivity);

            SetToolbar(FindViewById<Toolbar>(Resource.Id.MyToolbar));

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // The fragment is added only on first creation; after recreation the fragment manager
            // restores the existing one, and adding another would create a duplicate.
            if (savedInstanceState == null)
            {
                // The parameterless constructor leaves the safe-zone id unset, so the fragment
                // shows groups for every safe zone.
                UserGroupFragment userGroupFragment = new UserGroupFragment();
                AndroidX.Fragment.App.FragmentTransaction fragmentTransaction = SupportFragmentManager.BeginTransaction();
                fragmentTransaction.Add(Resource.Id.UserGroupsFragment, userGroupFragment);
                fragmentTransaction.Commit();
            }
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The up arrow finishes the activity. Other items fall through to the base
                // handler, and only handled items reach return true.
                case Android.Resource.Id.Home:
                    Finish();
                    break;

                default:
                    return base.OnOptionsItemSelected(item);
            }


            return true;
        }
    }
}
