/*
 * Converts Bitmap values to and from HTTP bodies for both HttpWebRequest/HttpWebResponse and
 * HttpRequestMessage/HttpResponseMessage. Reading buffers the response body into a MemoryStream
 * through MemoryStreamHttpSerializer.Any and decodes it with the Bitmap constructor. Writing
 * encodes the bitmap in the instance's ImageFormat into a MemoryStream and passes it to that same
 * serializer. Four shared instances pair a common format with its MIME type.
 */
namespace SolteLio.Drawing {
  using SolteLio.Net.Http;
  using SolteLio.Threading.Tasks;
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Net;
  using System.Net.Http;
  using System.Threading.Tasks;


  public class BitmapHttpSerializer : HttpSerializer<Bitmap> {

    #region Private Fields

    private readonly ImageFormat _imageFormat;

    #endregion


    #region Public Static Fields

    /// <summary>
    /// Each preset keeps the format used for encoding in line with the declared content type.
    /// </summary>
    public static readonly BitmapHttpSerializer Bmp  = new BitmapHttpSerializer(ImageFormat.Bmp, "image/bmp");
    public static readonly BitmapHttpSerializer Gif  = new BitmapHttpSerializer(ImageFormat.Gif, "image/gif");
    public static readonly BitmapHttpSerializer Jpeg = new BitmapHttpSerializer(ImageFormat.Jpeg, "image/jpeg");
    public static readonly BitmapHttpSerializer Png  = new BitmapHttpSerializer(ImageFormat.Png, "image/png");

    #endregion


    #region Public Constructors

    public BitmapHttpSerializer(
      [NotNull] ImageFormat imageFormat,
      [NotNull] string      contentType
    ) {
      _imageFormat = imageFormat;

      ContentType = contentType;
    }

    #endregion


    #region Protected Properties

    protected override string ContentType { get; }

    #endregion


    #region Public Methods

    /// <summary>
    /// Any image/ type is accepted whatever its case, so "IMAGE/PNG" gives true while "text/plain"
    /// and null give false; the format used for decoding comes from the bytes, not from
    /// _imageFormat.
    /// </summary>
    public override bool CanReadContentType(string value) {
      if (value is null) return false;

      return value.StartsWith(
        "image/",
        StringComparison.OrdinalIgnoreCase
      );
    }

    #endregion


    #region Protected Methods

    protected override async Task<Bitmap> ReadContentAsyncCore(
      [NotNull] HttpWebResponse response, AsyncOptions asyncOptions
    ) {
      var memoryStream = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions);

      // A null stream yields a null bitmap instead of an exception from the constructor.
      if (memoryStream is null) return null;

      // The buffered stream is not disposed here because the new Bitmap is built over it.
      return new Bitmap(memoryStream);
    }
    protected override async Task<Bitmap> ReadContentAsyncCore(
      [NotNull] HttpResponseMessage response, AsyncOptions asyncOptions
    ) {
      var memoryStream = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions);

      if (memoryStream is null) return null;

      return new Bitmap(memoryStream);
    }

    protected override void SetContentCore(
      Bitmap value, [NotNull] HttpRequestMessage request
    ) {
      // A new stream receives the bitmap encoded in the configured format, and is then set as the
      // request content by the MemoryStream serializer.
      Guard
        .New(() => new MemoryStream())
        .Do(x => value.Save(x, _imageFormat))
        .Put(x => MemoryStreamHttpSerializer.Any.SetContent(x, request));
    }
    protected override async Task WriteContentAsyncCore(
      Bitmap value, [NotNull] HttpWebRequest request, AsyncOptions asyncOptions
    ) {
      // The using block disposes the stream only after the awaited write has finished.
      using (var memoryStream = new MemoryStream()) {
        value.Save(memoryStream, _imageFormat);

        await MemoryStreamHttpSerializer.Any.WriteContentAsync(
          memoryStream, request, asyncOptions
        );

        return;
      }
    }

    #endregion

  }

}
