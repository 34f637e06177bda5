/*
 * Makes an image view square, with its height equal to its measured width.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace SafeZoneApp.UI.Chat
{
	public class SquareImageView : ImageView
	{
		public SquareImageView(Context context)
			: base(context)
		{
		}

		public SquareImageView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

		public SquareImageView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			// Passing the width spec for both dimensions makes the base measure take its height
			// from the width.
			base.OnMeasure(widthMeasureSpec, widthMeasureSpec);
			var measuredWidth = MeasuredWidth;
			var measuredHeight = MeasuredHeight;
			if (measuredWidth != measuredHeight)
			{
				// If the base measure still gives a different height, the width is used for both.
				SetMeasuredDimension(measuredWidth, measuredWidth);
			}
		}
	}
}
