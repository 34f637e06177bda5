/*
 * Implements the native colour service by forwarding every member to SystemColor. The named
 * colours and both factory families therefore return exactly the NColor values SystemColor gives.
 */
using SolteLio.Drawing;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Colours as the app's screens take them: ARGB values, turned into Android colours by
	/// <see cref="NColorExtensions.GetColor"/>.
	/// </summary>
	public class AndroidNativeColorService : Service, INativeColorService
	{
		[Preserve]
		public AndroidNativeColorService()
		{ }

		public NColor Black => SystemColor.Black;

		public NColor Blue => SystemColor.Blue;

		public NColor Clear => SystemColor.Clear;

		public NColor Green => SystemColor.Green;

		public NColor Orange => SystemColor.Orange;

		public NColor Red => SystemColor.Red;

		public NColor White => SystemColor.White;

		/// <summary>
		/// The two FromRgba overloads differ only in the type of alpha. Both forward unchanged, so
		/// SystemColor decides how alpha is scaled.
		/// </summary>
		public NColor FromRgba(byte red, byte green, byte blue, byte alpha) => SystemColor.FromRgba(red, green, blue, alpha);

		public NColor FromRgba(byte red, byte green, byte blue, float alpha) => SystemColor.FromRgba(red, green, blue, alpha);

		/// <summary>
		/// Same pattern for grey values: white and alpha are forwarded as given.
		/// </summary>
		public NColor FromWhiteAlpha(float white, byte alpha) => SystemColor.FromWhiteAlpha(white, alpha);

		public NColor FromWhiteAlpha(float white, float alpha) => SystemColor.FromWhiteAlpha(white, alpha);
	}
}
