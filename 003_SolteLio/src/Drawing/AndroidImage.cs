/*
 * Wraps an Android drawable, and the resource it came from, as the shared NImage. Extension
 * methods read both back, and a serializer turns images into PNG bytes and bytes back into images.
 */
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace SolteLio.Drawing
{
    /// <summary>
    /// An image as Android shows it: a drawable, and the resource it came from when there is one
    /// (0 otherwise).
    /// </summary>
    public class AndroidImage : NImage
    {
        public AndroidImage([NotNull] Drawable drawable, int resourceId = 0)
        {
            Drawable = drawable;
            ResourceId = resourceId;
        }

        public Drawable Drawable { get; }

        public int ResourceId { get; }
    }

    public static class NImageExtensions
    {
        /// <summary>
        /// A null image gives null; an NImage of any other type fails the cast.
        /// </summary>
        public static Drawable GetDrawable(this NImage image) => ((AndroidImage)image)?.Drawable;

        /// <summary>
        /// A null image gives 0, the same as an image with no resource behind it.
        /// </summary>
        public static int GetResourceId(this NImage image) => ((AndroidImage)image)?.ResourceId ?? 0;
    }

    /// <summary>
    /// Images travel as PNG bytes.
    /// </summary>
    public class AndroidImageSerializer : INImageSerializer
    {
        public static readonly AndroidImageSerializer Default = new AndroidImageSerializer();

        /// <summary>
        /// The drawable must be bitmap-backed; the quality value of 100 has no effect for PNG,
        /// which is lossless.
        /// </summary>
        public byte[] GetBytes(NImage value)
        {
            using (var stream = new MemoryStream())
            {
                ((BitmapDrawable)value.GetDrawable()).Bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                return stream.ToArray();
            }
        }

        public NImage GetImage(byte[] value)
        {
            var bitmap = BitmapFactory.DecodeByteArray(value, 0, value.Length);
            // Bytes that do not decode give null, and a decoded image has no resource id (0).
            return bitmap == null ? null : new AndroidImage(new BitmapDrawable(Android.App.Application.Context.Resources, bitmap));
        }
    }
}
