/*
 * Links the main activity's drawer layout and toolbar through a standard drawer toggle, and moves
 * input focus into the drawer panel once it has opened.
 */
using Android.Views;

using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;

namespace SafeZoneApp.UI.Main
{
    public class DrawerToggle : ActionBarDrawerToggle
    {
        public DrawerToggle(SafeZoneAppMainActivity activity, DrawerLayout drawerLayout, Toolbar toolbar) 
            : base(activity, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_open)
        {
        }

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);

            // Runs after the base handler has updated the toggle state, so focus moves only once
            // the drawer counts as open.
            drawerView.RequestFocus();
        }
    }
}
