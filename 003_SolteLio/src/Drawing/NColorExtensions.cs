using Android.Graphics;

namespace SolteLio.Drawing
{
	public static class NColorExtensions
	{
		/// <summary>
		/// The colour as Android draws it, from its four channels.
		/// </summary>
		public static Color GetColor(this NColor color) => new Color(color.Red2, color.Green2, color.Blue2, color.Alpha);
	}
}
