// Stand-in for android.graphics.drawable.AnimationDrawable: Start and Stop only mark whether the frames run.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/AnimationDrawable", DoNotGenerateAcw = true)]
	public class AnimationDrawable : Drawable
	{
		public AnimationDrawable () { }
		public AnimationDrawable (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public bool IsRunning { get; private set; }

		public void Start () => IsRunning = true;
		public void Stop () => IsRunning = false;
	}
}
