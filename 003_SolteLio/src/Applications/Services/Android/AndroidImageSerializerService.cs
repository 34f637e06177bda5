/*
 * Returns AndroidImageSerializer.Default rather than creating a serializer of its own.
 */
using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidImageSerializerService : Service, IImageSerializerService
	{
		[Preserve]
		public AndroidImageSerializerService()
		{ }

		public INImageSerializer Serializer
		{
			get { return AndroidImageSerializer.Default; }
		}
	}
}
