// Stand-in for java.lang.Thread: a managed thread with a stable id; a thread Java never started is wrapped on first use.
using System;
using System.Threading;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object
	{
		[ThreadStatic]
		static Thread current;
		static long lastId;

		readonly System.Threading.Thread thread;

		/// <summary>
		/// Name stays null here, where Java names an unnamed thread Thread-N.
		/// </summary>
		public Thread () : this ((string) null) { }

		public Thread (string name)
		{
			Id = Interlocked.Increment (ref lastId);
			thread = new System.Threading.Thread (Start0) { IsBackground = true, Name = name };
		}

		public Thread (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			Id = Interlocked.Increment (ref lastId);
		}

		public long Id { get; }

		public string Name => thread?.Name;

		public static Thread CurrentThread () => current ?? (current = new Thread (IntPtr.Zero, JniHandleOwnership.DoNotTransfer));

		public static void Yield () => System.Threading.Thread.Yield ();

		public virtual void Start () => thread.Start ();

		public virtual void Run () { }

		void Start0 ()
		{
			current = this;
			Run ();
		}
	}
}
