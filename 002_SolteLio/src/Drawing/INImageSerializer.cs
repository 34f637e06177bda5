/*
 * Converts NImage values to byte arrays and back; both arguments must be non-null.
 */
using SolteLio.Drawing;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Drawing
{
	public interface INImageSerializer
	{
		#region Methods

		byte[] GetBytes([NotNull] NImage value);
		NImage GetImage([NotNull] byte[] value);

		#endregion
	}
}
