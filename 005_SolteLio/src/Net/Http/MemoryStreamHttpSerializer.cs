/*
 * Carries HTTP bodies as raw bytes held in a MemoryStream, for both HttpWebRequest/HttpWebResponse
 * and HttpClient message types. Reading copies the whole response stream into a new MemoryStream
 * and rewinds it. Writing rewinds the caller's stream and sends it from the start. Without a
 * content type any type is accepted; with one, only that type matches, ignoring case.
 */
namespace SolteLio.Net.Http
{
	using System;
	using System.IO;
	using System.Net;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Threading;
	using System.Threading.Tasks;
	using SolteLio;
	using SolteLio.Threading.Tasks;
	using Newtonsoft.Json;
	using PostSharp.Patterns.Contracts;
	using NotNullAttribute = SolteLio.NotNullAttribute;

	public class MemoryStreamHttpSerializer : HttpSerializer<MemoryStream>
	{
		public MemoryStreamHttpSerializer() { }
		public MemoryStreamHttpSerializer([NotNull] string contentType) => _contentType = contentType;

		protected override string ContentType => _contentType;

		public override bool CanReadContentType(string value)
		{
			// With no content type (the Any instance) every value is accepted; for Octet,
			// "APPLICATION/OCTET-STREAM" matches, but "text/plain" does not.
			return _contentType == null || StringComparer.OrdinalIgnoreCase.Equals(value, _contentType);
		}

		/// <summary>
		/// Returns a new <see cref="MemoryStream"/>.
		/// </summary>
		protected override async Task<MemoryStream> ReadContentAsyncCore([NotNull] HttpWebResponse response, AsyncOptions asyncOptions)
		{
			using Stream httpStream = response.GetResponseStream();
			// A null response stream yields a null result rather than an empty MemoryStream.
			if (httpStream == null) return null;

			using var ds = new DisposeScope();
			var memoryStream = ds.Add(() => new MemoryStream());
			await httpStream.CopyToAsync(memoryStream, asyncOptions.CancellationToken);
			// After the copy the position sits at the end, so without this rewind the caller's
			// first read would return no bytes.
			memoryStream.Position = 0;

			return ds.Complete(memoryStream);
		}

		/// <summary>
		/// Returns a new <see cref="MemoryStream"/>.
		/// </summary>
		protected override async Task<MemoryStream> ReadContentAsyncCore([NotNull] HttpResponseMessage response, AsyncOptions asyncOptions)
		{
			using Stream httpStream = await response.Content.ReadAsStreamAsync();
			if (httpStream == null) return null;
			
			using var ds = new DisposeScope();
			var memoryStream = ds.Add(() => new MemoryStream());
			await httpStream.CopyToAsync(memoryStream, asyncOptions.CancellationToken);
			memoryStream.Position = 0;

			return ds.Complete(memoryStream);
		}
		
		protected override void SetContentCore(MemoryStream value, [NotNull] HttpRequestMessage request)
		{
			// The caller's read position is discarded so the whole buffer is sent, because
			// StreamContent reads from the current position.
			value.Position = 0;
			request.Content = new StreamContent(value);
		}

		protected override async Task WriteContentAsyncCore(MemoryStream value, [NotNull] HttpWebRequest request, AsyncOptions asyncOptions)
		{
			value.Position = 0;
			using (Stream stream = await request.GetRequestStreamAsync())
			{
				await value.CopyToAsync(stream, asyncOptions.CancellationToken);
				// The length comes from the full buffer, which matches what was copied since the
				// stream was rewound first.
				request.ContentLength = value.Length;
			}
		}

		/// <summary>
		/// Any and Octet are shared instances.
		/// </summary>
		public static readonly MemoryStreamHttpSerializer      Any        = new MemoryStreamHttpSerializer();
		public static readonly MemoryStreamHttpSerializer      Octet      = new MemoryStreamHttpSerializer("application/octet-stream");
		private readonly       string                          _contentType;
	}
}
