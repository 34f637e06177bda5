// Stand-in for the JumpingBeans text-animation binding (Net.Velvolor.Jumpingbeans): AppendJumpingDots adds "..." to the text view's text; no animation runs.
using Android.Widget;

namespace Net.Velvolor.Jumpingbeans
{
	public class JumpingBeans : Java.Lang.Object
	{
		JumpingBeans () { }

		public bool IsJumping { get; private set; }

		public static Builder With (TextView textView) => new Builder (textView);

		public void StopJumping () => IsJumping = false;

		public class Builder : Java.Lang.Object
		{
			readonly TextView textView;
			bool dots;

			internal Builder (TextView textView) { this.textView = textView; }

			public Builder AppendJumpingDots () { dots = true; return this; }

			public JumpingBeans Build ()
			{
				if (dots && !(textView.Text ?? "").EndsWith ("..."))
					textView.Text = (textView.Text ?? "") + "...";
				return new JumpingBeans { IsJumping = true };
			}
		}
	}
}
