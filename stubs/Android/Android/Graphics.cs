// Stand-in for android.graphics as the code calls it: points, rectangles, matrices and drawables as plain values.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/PointF", DoNotGenerateAcw = true)]
	public class PointF : Java.Lang.Object
	{
		public PointF () { }
		public PointF (float x, float y) { X = x; Y = y; }
		public PointF (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public float X { get; set; }
		public float Y { get; set; }
	}

	[Register ("android/graphics/RectF", DoNotGenerateAcw = true)]
	public class RectF : Java.Lang.Object
	{
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public RectF (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
	}

	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public class Matrix : Java.Lang.Object
	{
		public Matrix () { }
		public Matrix (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		// Only the rotation is kept (it decides a bitmap's width and height); mirroring does not change the size.
		public float Degrees { get; private set; }
		public void SetRotate (float degrees) => Degrees = degrees;
		/// <summary>
		/// This only clears the rotation here; Android sets the whole matrix to that scale.
		/// </summary>
		public void SetScale (float sx, float sy) => Degrees = 0;
		/// <summary>
		/// Both factors are ignored and true comes back; Android's PostScale multiplies a scale
		/// into the matrix.
		/// </summary>
		public bool PostScale (float sx, float sy) => true;
	}

	// An ARGB colour packed in one int, as Android.Graphics.Color is.
	public struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public Color (int r, int g, int b) : this (r, g, b, 255) { }
		public Color (int r, int g, int b, int a) { argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff); }
		public static Color Transparent => new Color (0);
		public static implicit operator int (Color color) => color.argb;
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Android.Graphics.Color color) { Color = color; }
		public Android.Graphics.Color Color { get; set; }
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract partial class Drawable : Java.Lang.Object
	{
		protected Drawable () { }
		protected Drawable (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
