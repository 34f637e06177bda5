/*
 * Adapts MemoryStreamHttpSerializer to Bytes values. Reads await the inner serializer's stream and
 * build a Bytes from it. Writes wrap value.ToArray() in a new MemoryStream and pass it on. Content
 * type checks go straight to the inner serializer, so this type accepts exactly what that one
 * does.
 */
namespace SolteLio.Net.Http
{
	using System.IO;
	using System.Net;
	using System.Net.Http;
	using System.Threading.Tasks;
	using SolteLio.Threading.Tasks;
	using PostSharp.Patterns.Contracts;

	/// <summary>
	/// Sends and receives bodies as <see cref="Bytes"/>, through <see cref="MemoryStreamHttpSerializer"/>.
	/// With no content type it accepts any response type.
	/// </summary>
	public class BytesHttpSerializer : HttpSerializer<Bytes>
	{
		/// <summary>
		/// Shared instance over MemoryStreamHttpSerializer.Any, for callers that take any response
		/// type.
		/// </summary>
		public static readonly BytesHttpSerializer Any = new BytesHttpSerializer(MemoryStreamHttpSerializer.Any);

		private readonly MemoryStreamHttpSerializer _streamSerializer;

		public BytesHttpSerializer([NotNull] MemoryStreamHttpSerializer streamSerializer) => _streamSerializer = streamSerializer;

		/// <summary>
		/// Null: this wrapper names no content type of its own.
		/// </summary>
		protected override string ContentType => null;

		public override bool CanReadContentType(string value) => _streamSerializer.CanReadContentType(value);

		protected override async Task<Bytes> ReadContentAsyncCore([NotNull] HttpWebResponse response, AsyncOptions asyncOptions)
		{
			// The stream is disposed when the method returns, after the Bytes is built; a null
			// stream gives a null result, not empty bytes.
			using var stream = await _streamSerializer.ReadContentAsync(response, asyncOptions);
			return stream == null ? null : new Bytes(stream);
		}

		protected override async Task<Bytes> ReadContentAsyncCore([NotNull] HttpResponseMessage response, AsyncOptions asyncOptions)
		{
			using var stream = await _streamSerializer.ReadContentAsync(response, asyncOptions);
			return stream == null ? null : new Bytes(stream);
		}

		protected override void SetContentCore(Bytes value, [NotNull] HttpRequestMessage request)
			=> _streamSerializer.SetContent(new MemoryStream(value.ToArray()), request);

		protected override async Task WriteContentAsyncCore(Bytes value, [NotNull] HttpWebRequest request, AsyncOptions asyncOptions)
		{
			// The stream is kept open until the awaited write has finished, then disposed.
			using var stream = new MemoryStream(value.ToArray());
			await _streamSerializer.WriteContentAsync(stream, request, asyncOptions);
		}
	}
}
