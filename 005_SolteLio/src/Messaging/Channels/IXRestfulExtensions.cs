using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Channels
{
  /// <summary>
  /// Uploads of a stream through the REST calls of a channel, reporting the progress of the upload.
  /// </summary>
  public static class IXRestfulExtensions
  {
    /// <summary>
    /// Posts the stream <paramref name="streamFunction"/> opens, as <paramref name="mediaType"/>; the
    /// stream is opened when the request is sent and disposed with it.
    /// </summary>
    public static Task<HttpResponseMessage> PostStreamAsync([NotNull] this IXRestful restful, [Relative] Uri relativeUrl, [NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
      => restful.PostAsync(relativeUrl, () => Task.FromResult<HttpContent>(new ProgressContent(streamFunction(), mediaType, asyncOptions)), asyncOptions);

    public static Task<HttpResponseMessage> PostStreamAsync([NotNull] this IXRestful restful, [Relative] Uri relativeUrl, [NotNull] Func<Task<Stream>> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
      => restful.PostAsync(relativeUrl, async () => new ProgressContent(await streamFunction().ConfigureAwait(false), mediaType, asyncOptions), asyncOptions);

    /// <summary>
    /// Puts the stream <paramref name="streamFunction"/> opens, as <paramref name="mediaType"/>; the
    /// stream is opened when the request is sent and disposed with it.
    /// </summary>
    public static Task<HttpResponseMessage> PutStreamAsync([NotNull] this IXRestful restful, [Relative] Uri relativeUrl, [NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
      => restful.PutAsync(relativeUrl, () => Task.FromResult<HttpContent>(new ProgressContent(streamFunction(), mediaType, asyncOptions)), asyncOptions);

    public static Task<HttpResponseMessage> PutStreamAsync([NotNull] this IXRestful restful, [Relative] Uri relativeUrl, [NotNull] Func<Task<Stream>> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
      => restful.PutAsync(relativeUrl, async () => new ProgressContent(await streamFunction().ConfigureAwait(false), mediaType, asyncOptions), asyncOptions);

    /// <summary>
    /// The content of a stream, copied in blocks; each block written is reported as a
    /// <see cref="StreamProgress"/>.
    /// </summary>
    private sealed class ProgressContent : HttpContent
    {
      private const int BufferSize = 81920;
      private readonly Stream _stream;
      private readonly AsyncOptions<StreamProgress> _asyncOptions;

      public ProgressContent(Stream stream, string mediaType, AsyncOptions<StreamProgress> asyncOptions)
      {
        _stream = stream ?? throw new ArgumentNullException(nameof(stream));
        _asyncOptions = asyncOptions;
        Headers.ContentType = new MediaTypeHeaderValue(mediaType);
      }

      protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
      {
        var buffer = new byte[BufferSize];
        var length = _stream.CanSeek ? _stream.Length : (long?)null;
        var cancellationToken = _asyncOptions?.CancellationToken ?? default;
        int count;
        while ((count = await _stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) > 0)
        {
          await stream.WriteAsync(buffer, 0, count, cancellationToken).ConfigureAwait(false);
          _asyncOptions?.ReportProgress(new StreamProgress(count, _stream.CanSeek ? _stream.Position : (long?)null, length));
        }
      }

      protected override bool TryComputeLength(out long length)
      {
        length = _stream.CanSeek ? _stream.Length - _stream.Position : 0;
        return _stream.CanSeek;
      }

      protected override void Dispose(bool disposing)
      {
        if (disposing)
          _stream.Dispose();
        base.Dispose(disposing);
      }
    }
  }
}
