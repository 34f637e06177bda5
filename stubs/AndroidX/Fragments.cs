// Stand-in for AndroidX's fragment manager and app-compat action bar as the apps call them: a transaction adds, replaces or removes fragments in a container view of the activity's layout; a back stack entry undoes its transaction when popped.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
	public partial class Fragment
	{
		public string Tag { get; internal set; }
		internal int ContainerId { get; set; }

		// Attaches the fragment to the activity, builds its view into the container and brings it to the resumed state.
		internal void Attach (FragmentActivity activity)
		{
			Activity = activity;
			// Unlike AndroidX, no OnAttach or OnViewCreated call is made; the lifecycle here runs
			// only OnCreate, OnCreateView, OnStart and OnResume.
			OnCreate (null);
			var container = activity.FindViewById (ContainerId) as ViewGroup;
			View = OnCreateView (LayoutInflater.From (activity), container, null);
			if (View != null)
				container?.AddView (View);
			OnStart ();
			OnResume ();
		}

		internal void Detach ()
		{
			// Unlike AndroidX, OnPause is not called before OnStop, and OnDetach is not called
			// after OnDestroy.
			OnStop ();
			if (View != null)
				View.Parent?.RemoveView (View);
			OnDestroyView ();
			OnDestroy ();
			View = null;
		}
	}

	public partial class FragmentActivity
	{
		FragmentManager supportFragmentManager;

		public FragmentManager SupportFragmentManager => supportFragmentManager ??= new FragmentManager (this);
	}

	[Register ("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
	public class FragmentManager : Java.Lang.Object
	{
		public const int PopBackStackInclusive = 1;

		readonly FragmentActivity activity;
		readonly List<Fragment> added = new List<Fragment> ();
		readonly List<FragmentTransaction> backStack = new List<FragmentTransaction> ();
		readonly Queue<Action> pending = new Queue<Action> ();

		internal FragmentManager (FragmentActivity activity) { this.activity = activity; }

		internal FragmentActivity Activity => activity;

		public IList<Fragment> Fragments { get { lock (pending) return added.ToList (); } }

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		public Fragment FindFragmentByTag (string tag) { lock (pending) return added.LastOrDefault (f => f.Tag == tag); }

		public Fragment FindFragmentById (int id) { lock (pending) return added.LastOrDefault (f => f.ContainerId == id); }

		// Commits and pops from any thread are queued under the manager's lock and run in order on the main thread only, when its looper gets to them or at ExecutePendingTransactions, which only the main thread may call.
		internal void Enqueue (Action action)
		{
			lock (pending)
				pending.Enqueue (action);
			new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => ExecutePendingTransactions ());
		}

		internal void Enqueue (FragmentTransaction transaction) => Enqueue (() => Run (transaction));

		public bool ExecutePendingTransactions ()
		{
			if (!OnMainThread)
				throw new Java.Lang.IllegalStateException ("Must be called from main thread of fragment host");
			var any = false;
			lock (pending)
				while (pending.Count > 0) {
					pending.Dequeue () ();
					any = true;
				}
			return any;
		}

		static bool OnMainThread => Android.OS.Looper.MyLooper () == Android.OS.Looper.MainLooper;

		void Run (FragmentTransaction transaction)
		{
			foreach (var op in transaction.Ops) {
				if (op.Kind != FragmentTransaction.OpKind.Add) {
					var gone = op.Kind == FragmentTransaction.OpKind.Remove
						? new List<Fragment> { op.Fragment }
						: added.Where (f => f.ContainerId == op.Fragment.ContainerId).ToList ();
					foreach (var fragment in gone.Where (added.Contains)) {
						added.Remove (fragment);
						fragment.Detach ();
						op.Removed.Add (fragment);
					}
				}
				if (op.Kind != FragmentTransaction.OpKind.Remove) {
					added.Add (op.Fragment);
					op.Fragment.Attach (activity);
				}
			}
			if (transaction.BackStackName != null || transaction.OnBackStack)
				backStack.Add (transaction);
		}

		// Undoes the transactions above the named entry (and the entry itself with PopBackStackInclusive); a null name pops the top one.
		public void PopBackStack (string name, int flags)
		{
			Enqueue (() => Pop (name, flags));
			// On the main thread the pop runs before this returns, whereas AndroidX only enqueues
			// it for the event loop.
			if (OnMainThread)
				ExecutePendingTransactions ();
		}

		void Pop (string name, int flags)
		{
			var index = name == null ? backStack.Count - 1 : backStack.FindLastIndex (t => t.BackStackName == name);
			if (index < 0)
				return;
			if (name != null && (flags & PopBackStackInclusive) == 0)
				index++;
			for (var i = backStack.Count - 1; i >= index; i--) {
				var transaction = backStack [i];
				backStack.RemoveAt (i);
				foreach (var op in Enumerable.Reverse (transaction.Ops)) {
					if (op.Kind != FragmentTransaction.OpKind.Remove && added.Remove (op.Fragment))
						op.Fragment.Detach ();
					foreach (var fragment in op.Removed) {
						added.Add (fragment);
						fragment.Attach (activity);
					}
					op.Removed.Clear ();
				}
			}
		}

		public void PopBackStack () => PopBackStack (null, 0);
	}

	[Register ("androidx/fragment/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public class FragmentTransaction : Java.Lang.Object
	{
		internal enum OpKind { Add, Replace, Remove }

		internal sealed class Op
		{
			public OpKind Kind;
			public Fragment Fragment;
			public readonly List<Fragment> Removed = new List<Fragment> ();
		}

		readonly FragmentManager manager;

		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		internal List<Op> Ops { get; } = new List<Op> ();
		internal string BackStackName { get; private set; }
		internal bool OnBackStack { get; private set; }

		FragmentTransaction With (OpKind kind, int containerViewId, Fragment fragment, string tag)
		{
			if (kind != OpKind.Remove) {
				fragment.ContainerId = containerViewId;
				fragment.Tag = tag;
			}
			Ops.Add (new Op { Kind = kind, Fragment = fragment });
			return this;
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment) => With (OpKind.Add, containerViewId, fragment, null);
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) => With (OpKind.Add, containerViewId, fragment, tag);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => With (OpKind.Replace, containerViewId, fragment, null);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) => With (OpKind.Replace, containerViewId, fragment, tag);
		public FragmentTransaction Remove (Fragment fragment) => With (OpKind.Remove, 0, fragment, null);

		// Animations are not played.
		public FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) => this;

		public FragmentTransaction AddToBackStack (string name) { BackStackName = name; OnBackStack = true; return this; }

		/// <summary>
		/// Always 0 here, where AndroidX returns the back stack entry id after AddToBackStack and a
		/// negative number otherwise; no saved-state check is made, so Commit never throws as
		/// AndroidX does after state is saved.
		/// </summary>
		public int Commit () { manager.Enqueue (this); return 0; }
		public int CommitAllowingStateLoss () => Commit ();
	}
}

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
	public class ActionBar : Java.Lang.Object
	{
		internal ActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar) { Toolbar = toolbar; }

		internal AndroidX.AppCompat.Widget.Toolbar Toolbar { get; }
		/// <summary>
		/// The title is only stored; unlike AndroidX it is not shown on the toolbar.
		/// </summary>
		public string Title { get; set; }
		public bool DisplayHomeAsUpEnabled { get; private set; }
		public bool HomeButtonEnabled { get; private set; }

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;
		public void SetHomeButtonEnabled (bool enabled) => HomeButtonEnabled = enabled;
	}

	public partial class AppCompatActivity
	{
		// The toolbar set as the action bar is its view; without one there is none, as with a NoActionBar theme.
		public ActionBar SupportActionBar { get; private set; }
	}
}
