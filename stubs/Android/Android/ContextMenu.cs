// Stand-in for android.view's context menus: an activity registers a view, showing the menu for a list row asks the activity to fill it, and picking an item hands it to the activity's OnContextItemSelected.
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;

namespace Android.Views
{
	public interface IContextMenuContextMenuInfo : IJavaObject
	{
	}

	public partial interface IMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, int titleRes);
	}

	public interface IContextMenu : IMenu
	{
		IContextMenu SetHeaderTitle (string title);
	}

	// The menu shown for a view: its header, its items, and the activity a picked item is handed to.
	public sealed class ContextMenu : Java.Lang.Object, IContextMenu
	{
		readonly Android.App.Activity activity;
		readonly IContextMenuContextMenuInfo menuInfo;
		readonly Android.Widget.AdapterView owner;

		internal ContextMenu (Android.App.Activity activity, IContextMenuContextMenuInfo menuInfo, Android.Widget.AdapterView owner) { this.activity = activity; this.menuInfo = menuInfo; this.owner = owner; }

		public string HeaderTitle { get; private set; }
		public List<IMenuItem> Items { get; } = new List<IMenuItem> ();

		public IContextMenu SetHeaderTitle (string title) { HeaderTitle = title; return this; }

		public IMenuItem Add (int groupId, int itemId, int order, int titleRes)
		{
			var item = new Item (itemId, titleRes, menuInfo);
			Items.Add (item);
			return item;
		}

		// Picking the item with that id, as a tap on it does: the menu closes and the activity hears the item.
		public bool PerformIdentifierAction (int id)
		{
			var item = Items.Find (x => x.ItemId == id);
			if (item != null)
				Close ();
			return item != null && activity.OnContextItemSelected (item);
		}

		// Closing the menu (back, or an item picked).
		public void Close () => owner.ShownContextMenu = null;

		sealed class Item : Java.Lang.Object, IMenuItem
		{
			public Item (int itemId, int titleRes, IContextMenuContextMenuInfo menuInfo) { ItemId = itemId; TitleRes = titleRes; MenuInfo = menuInfo; }
			public int ItemId { get; }
			public int TitleRes { get; }
			public IContextMenuContextMenuInfo MenuInfo { get; }
		}
	}

	public partial interface IMenuItem
	{
		IContextMenuContextMenuInfo MenuInfo => null;
	}

	public partial class View
	{
		internal Android.App.Activity ContextMenuActivity { get; set; }
	}
}

namespace Android.Widget
{
	public abstract partial class AdapterView
	{
		public class AdapterContextMenuInfo : Java.Lang.Object, IContextMenuContextMenuInfo
		{
			public AdapterContextMenuInfo (View targetView, int position, long id) { TargetView = targetView; Position = position; Id = id; }
			public View TargetView { get; }
			public int Position { get; }
			public long Id { get; }
		}

		View lastClickedView;
		int lastClickedPosition = -1;
		long lastClickedId;

		// The menu for a row the list was tapped on (PerformItemClick) while it shows; null when the list is not registered for a context menu or the menu closed.
		public ContextMenu ShownContextMenu { get; internal set; }

		public bool ShowContextMenuForChild (View originalView)
		{
			if (ContextMenuActivity == null)
				return false;
			var info = new AdapterContextMenuInfo (originalView, originalView == lastClickedView ? lastClickedPosition : -1, lastClickedId);
			ShownContextMenu = new ContextMenu (ContextMenuActivity, info, this);
			ContextMenuActivity.OnCreateContextMenu (ShownContextMenu, this, info);
			return true;
		}
	}
}

namespace Android.App
{
	public partial class Activity
	{
		public void RegisterForContextMenu (View view) => view.ContextMenuActivity = this;
		public virtual void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }
		public virtual bool OnContextItemSelected (IMenuItem item) => false;
	}
}
