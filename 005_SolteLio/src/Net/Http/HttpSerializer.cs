using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Http
{
	/// <summary>
	/// Provides the base behavior and interface for deserializing an HTTP response entity body, including
	/// the ability to specify the media-type of the serialized form.
	/// </summary>
	/// <typeparam name="T">
	/// The deserialized type read from the response entity body.
	/// </typeparam>
	public abstract class HttpSerializer<T> : IHttpSerializer<T> where T : class
	{
		#region Public Members

		#region Methods

		/// <summary>
		/// Checks if the response media-type is readable by this serializer. The default implementation
		/// accepts every media-type; override this method to restrict the accepted media-types.
		/// </summary>
		/// <param name="value">
		/// The value of the HTTP Content-Type header.
		/// </param>
		/// <returns>
		/// <b>true</b> if the response media-type should be readable by this serializer; otherwise
		/// <b>false</b>.
		/// </returns>
		public virtual Boolean CanReadContentType(String value) => true;

		/// <summary>
		/// Reads the HTTP response entity body and deserializes it to type <typeparamref name="T" />.
		/// </summary>
		/// <param name="response">
		/// An <see cref="HttpWebResponse" /> containing the HTTP response that specifies an entity body to
		/// be read.
		/// </param>
		/// <param name="asyncOptions">
		/// Flags used to modify the behavior of the underlying <see cref="Task" />.
		/// </param>
		/// <returns>
		/// A <see cref="Task{TResult}"/> representing the asynchronous operation. The return value is
		/// a <typeparamref name="T" /> representing the deserialized response.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="response" /> was <b>null</b>.</exception>
		/// <exception cref="HttpSerializerException">
		/// An error occurred while reading the response entity body.
		/// </exception>
		public async Task<T> ReadContentAsync([NotNull] HttpWebResponse response,
			AsyncOptions asyncOptions = default)
		{
			// Every failure from the core read leaves this method as one of three kinds: a
			// cancellation, an HttpSerializerException, or an HttpSerializerException wrapping the
			// original error as its inner exception.
			try
			{
				return await ReadContentAsyncCore(response, asyncOptions);
			}
			catch (OperationCanceledException)
			{
				// Cancellation is rethrown untouched so callers can tell a cancelled read apart
				// from a failed one; without this clause the catch-all below would wrap it.
				throw;
			}
			catch (HttpSerializerException)
			{
				// An HttpSerializerException raised by a derived class passes through as is,
				// rather than being wrapped inside a second one.
				throw;
			}
			catch (WebException exception) when (exception.Status == WebExceptionStatus.RequestCanceled)
			{
				// HttpWebRequest.Abort surfaces as a WebException with status RequestCanceled, so
				// it is turned into an OperationCanceledException to match how cancellation is
				// reported elsewhere. The original WebException is not kept.
				throw new OperationCanceledException();
			}
			catch (Exception exception)
			{
				// This clause must stay last: any catch clause placed after it would never be
				// reached for the types it covers.
				throw new HttpSerializerException("An error occurred while reading the response body.",
					exception);
			}
		}

		/// <summary>
		/// Reads the HTTP response entity body and deserializes it to type <typeparamref name="T" />.
		/// </summary>
		/// <param name="response">
		/// A <see cref="HttpResponseMessage"/> containing the HTTP response that specifies an entity body
		/// to be read.
		/// </param>
		/// <param name="asyncOptions">
		/// Flags used to modify the behavior of the underlying <see cref="Task" />.
		/// </param>
		/// <returns>
		/// A <see cref="Task{TResult}"/> representing the asynchronous operation. The return value is
		/// a <typeparamref name="T" /> representing the deserialized response.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="response" /> was <b>null</b>.</exception>
		/// <exception cref="HttpSerializerException">
		/// An error occurred while reading the response entity body.
		/// </exception>
		public async Task<T> ReadContentAsync([NotNull] HttpResponseMessage response,
			AsyncOptions asyncOptions = default)
		{
			// Unlike the HttpWebResponse overload, there is no WebException clause here, so a
			// WebException from HttpClient content becomes an HttpSerializerException even when it
			// reflects a cancel.
			try
			{
				return await ReadContentAsyncCore(response, asyncOptions);
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (HttpSerializerException)
			{
				throw;
			}
			catch (Exception exception)
			{
				throw new HttpSerializerException("An error occurred while reading the response body.",
					exception);
			}
		}

		/// <summary>
		/// Serializes the provided value and writes it to the HTTP request entity body.
		/// </summary>
		/// <param name="value">
		/// The <typeparamref name="T" /> to be serialized and written to the HTTP request entity body.
		/// </param>
		/// <param name="request">
		/// An <see cref="HttpRequestMessage" /> containing the HTTP request that specifies the entity body
		/// to be written.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value" /> and/or <paramref name="request" /> was <b>null</b>.
		/// </exception>
		/// <exception cref="HttpSerializerException">
		/// An error occurred while writing the request body.
		/// </exception>
		public void SetContent([NotNull] T value, [NotNull] HttpRequestMessage request)
		{
			// The core write is wrapped the same way as the reads, so a failure while building the
			// content always leaves as a cancellation or an HttpSerializerException.
			try
			{
				SetContentCore(value, request);
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (HttpSerializerException)
			{
				throw;
			}
			catch (WebException exception) when (exception.Status == WebExceptionStatus.RequestCanceled)
			{
				throw new OperationCanceledException();
			}
			catch (Exception exception)
			{
				throw new HttpSerializerException("An error occurred while writing the request body.", exception);
			}

			// This runs only after SetContentCore returns, so SetContentCore must leave
			// request.Content non-null whenever ContentType is non-null. A null ContentType leaves
			// whatever header the derived class set.
			if (ContentType != null)
				request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(ContentType);
		}

		/// <summary>
		/// Serializes the provided value and writes it to the HTTP request entity body.
		/// </summary>
		/// <param name="value">
		/// The <typeparamref name="T" /> to be serialized and written to the HTTP request entity body.
		/// </param>
		/// <param name="request">
		/// An <see cref="HttpWebRequest" /> containing the HTTP request that specifies the entity body
		/// to be written.
		/// </param>
		/// <param name="asyncOptions">
		/// Flags used to modify the behavior of the underlying <see cref="Task" />.
		/// </param>
		/// <returns>
		/// A <see cref="Task"/> representing the asynchronous operation.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="value" /> and/or <paramref name="request" /> was <b>null</b>.
		/// </exception>
		/// <exception cref="HttpSerializerException">
		/// An error occurred while writing the request body.
		/// </exception>
		public async Task WriteContentAsync([NotNull] T value, [NotNull] HttpWebRequest request,
			AsyncOptions asyncOptions = default)
		{
			// The WebException clause here covers an HttpWebRequest aborted while the body stream
			// is being written.
			try
			{
				await WriteContentAsyncCore(value, request, asyncOptions);
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (HttpSerializerException)
			{
				throw;
			}
			catch (WebException exception) when (exception.Status == WebExceptionStatus.RequestCanceled)
			{
				throw new OperationCanceledException();
			}
			catch (Exception exception)
			{
				throw new HttpSerializerException("An error occurred while writing the request body.", exception);
			}

			// The header is set after the body has been written. If it is moved, the order
			// matters, because HttpWebRequest rejects header changes once the request stream has
			// been obtained. A null ContentType leaves the header unchanged.
			if (ContentType != null)
				request.ContentType = ContentType;
		}

		#endregion

		#endregion

		#region Protected Members

		#region Properties

		/// <summary>
		/// Gets the media-type of the serialized form.
		/// </summary>
		/// <value>
		/// A <see cref="String" /> representing the media-type of the serialized form.
		/// </value>
		protected abstract String ContentType { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Reads the HTTP response entity body and deserializes it to type <typeparamref name="T" />.
		/// </summary>
		/// <param name="response">
		/// An <see cref="HttpWebResponse" /> containing the HTTP response that specifies an entity body to
		/// be read.
		/// </param>
		/// <param name="asyncOptions">
		/// Flags used to modify the behavior of the underlying <see cref="Task" />.
		/// </param>
		/// <returns>
		/// A <see cref="Task{TResult}"/> representing the asynchronous operation. The return value is
		/// a <typeparamref name="T" /> representing the deserialized response.
		/// </returns>
		protected abstract Task<T> ReadContentAsyncCore([NotNull] HttpWebResponse response,
			AsyncOptions asyncOptions);

		/// <summary>
		/// Reads the HTTP response entity body and deserializes it to type <typeparamref name="T" />.
		/// </summary>
		/// <param name="response">
		/// A <see cref="HttpResponseMessage"/> containing the HTTP response that specifies an entity body
		/// to be read.
		/// </param>
		/// <param name="asyncOptions">
		/// Flags used to modify the behavior of the underlying <see cref="Task" />.
		/// </param>
		/// <returns>
		/// A <see cref="Task{TResult}"/> representing the asynchronous operation. The return value is
		/// a <typeparamref name="T" /> representing the deserialized response.
		/// </returns>
		protected abstract Task<T> ReadContentAsyncCore([NotNull] HttpResponseMessage response,
			AsyncOptions asyncOptions);

		/// <summary>
		/// Serializes the provided value and writes it to the HTTP request entity body.
		/// </summary>
		/// <param name="value">
		/// The <typeparamref name="T" /> to be serialized and written to the HTTP request entity body.
		/// </param>
		/// <param name="request">
		/// An <see cref="HttpRequestMessage" /> containing the HTTP request that specifies the entity body
		/// to be written.
		/// </param>
		protected abstract void SetContentCore(T value, [NotNull] HttpRequestMessage request);

		/// <summary>
		/// Serializes the provided value and writes it to the HTTP request entity body.
		/// </summary>
		/// <param name="value">
		/// The <typeparamref name="T" /> to be serialized and written to the HTTP request entity body.
		/// </param>
		/// <param name="request">
		/// An <see cref="HttpWebRequest" /> containing the HTTP request that specifies the entity body
		/// to be written.
		/// </param>
		/// <param name="asyncOptions">
		/// Flags used to modify the behavior of the underlying <see cref="Task" />.
		/// </param>
		/// <returns>
		/// A <see cref="Task"/> representing the asynchronous operation.
		/// </returns>
		protected abstract Task WriteContentAsyncCore(T value, [NotNull] HttpWebRequest request,
			AsyncOptions asyncOptions);

		#endregion

		#endregion
	}
}
