// Stand-in for AndroidX's drawer layout and its action-bar toggle, the app-compat switch and Material's buttons as the SafeZone main screen calls them: the drawer opens and closes in memory and tells its listeners.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
	[Register ("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
	public class DrawerLayout : ViewGroup
	{
		readonly List<IDrawerListener> listeners = new List<IDrawerListener> ();

		public DrawerLayout (Context context) : base (context) { }
		public DrawerLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public DrawerLayout (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public interface IDrawerListener : IJavaObject
		{
			void OnDrawerClosed (View drawerView);
			void OnDrawerOpened (View drawerView);
			void OnDrawerSlide (View drawerView, float slideOffset);
			void OnDrawerStateChanged (int newState);
		}

		public bool IsDrawerOpen { get; private set; }

		public void AddDrawerListener (IDrawerListener listener) => listeners.Add (listener);

		// The drawer is the layout itself here: opening and closing tell every listener.
		public void OpenDrawer (int gravity)
		{
			// Gravity is ignored, and no OnDrawerSlide or OnDrawerStateChanged is sent, where
			// AndroidX animates and reports slide offsets and state changes. Opening a drawer that
			// is already open tells the listeners again.
			IsDrawerOpen = true;
			foreach (var listener in listeners.ToArray ())
				listener.OnDrawerOpened (this);
		}

		public void CloseDrawers ()
		{
			if (!IsDrawerOpen)
				return;
			IsDrawerOpen = false;
			foreach (var listener in listeners.ToArray ())
				listener.OnDrawerClosed (this);
		}
	}
}

namespace AndroidX.AppCompat.App
{
	using DrawerLayout = AndroidX.DrawerLayout.Widget.DrawerLayout;
	using View = Android.Views.View;

	// The toolbar's menu button for a drawer: the home item opens or closes it.
	[Register ("androidx/appcompat/app/ActionBarDrawerToggle", DoNotGenerateAcw = true)]
	public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
	{
		readonly DrawerLayout drawerLayout;

		/// <summary>
		/// Only the drawer is kept; the activity, toolbar and description resources are ignored,
		/// where AndroidX sets the toolbar's navigation icon and click handler.
		/// </summary>
		public ActionBarDrawerToggle (Android.App.Activity activity, DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
		{
			this.drawerLayout = drawerLayout;
		}

		public virtual void OnDrawerClosed (View drawerView) { }
		public virtual void OnDrawerOpened (View drawerView) { }
		public virtual void OnDrawerSlide (View drawerView, float slideOffset) { }
		public virtual void OnDrawerStateChanged (int newState) { }

		public void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }

		public bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item?.ItemId != Android.Resource.Id.Home)
				return false;
			if (drawerLayout.IsDrawerOpen)
				drawerLayout.CloseDrawers ();
			else
				drawerLayout.OpenDrawer (0);
			return true;
		}

		/// <summary>
		/// Empty here; AndroidX redraws the toolbar icon to match the drawer's state.
		/// </summary>
		public void SyncState () { }
	}
}

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/SwitchCompat", DoNotGenerateAcw = true)]
	public class SwitchCompat : Android.Widget.CompoundButton
	{
		public SwitchCompat (Context context) : base (context) { }
		public SwitchCompat (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public SwitchCompat (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Google.Android.Material.Button
{
	[Register ("com/google/android/material/button/MaterialButton", DoNotGenerateAcw = true)]
	public class MaterialButton : global::Android.Widget.Button
	{
		public MaterialButton (Context context) : base (context) { }
		public MaterialButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public MaterialButton (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	// A row of buttons of which one is checked, by its view id.
	[Register ("com/google/android/material/button/MaterialButtonToggleGroup", DoNotGenerateAcw = true)]
	public class MaterialButtonToggleGroup : global::Android.Widget.LinearLayout
	{
		public MaterialButtonToggleGroup (Context context) : base (context) { }
		public MaterialButtonToggleGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public MaterialButtonToggleGroup (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public int CheckedButtonId { get; private set; } = -1;

		public void Check (int id) => CheckedButtonId = id;
	}
}
