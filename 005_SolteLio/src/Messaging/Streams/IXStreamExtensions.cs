using System.Linq;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;

namespace SolteLio.Messaging.Streams
{
	/// <summary>
	/// Extensions for the IXStream.
	/// </summary>
	public static class IXStreamExtensions
	{
		/// <summary>
		/// Closes the <see cref="IXStream"/> asynchronously.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="asyncOptions">The options.</param>
		/// <returns></returns>
		[Log]
		public static Task CloseAsync(
			[NotNull] this IXStream stream,
			AsyncOptions asyncOptions)
		{
			// Passing null closes without a stream error.
			return stream.CloseAsync(null, asyncOptions);
		}

		/// <summary>
		/// Opens the <see cref="IXStream" /> asynchronously.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="asyncOptions">The options.</param>
		/// <returns></returns>
		[Log]
		public static Task OpenAsync(
			[NotNull] this IXStream stream,
			AsyncOptions asyncOptions)
		{
			// The plain options are wrapped so the open call can report XStreamOpenProgressInfo
			// progress.
			return stream.OpenAsync(new AsyncOptions<XStreamOpenProgressInfo>(asyncOptions));
		}

		/// <summary>
		/// Reads the <see cref="XStanza">stanza</see>  from <see cref="IXStream"/> asynchronously.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="asyncOptions">The options.</param>
		/// <returns></returns>
		[Log]
		public static Task<XStanza> ReadAsync(
			[NotNull] this IXStream stream,
			AsyncOptions asyncOptions)
		{
			// A batch of one is requested; an empty result yields null, which callers treat as end
			// of stream.
			return stream
				.ReadAsync(1, asyncOptions)
				.ToResult(x => x.FirstOrDefault());
		}

		/// <summary>
		/// Reads asynchronously until the <see cref="IXStream"/> is remotely closed.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="asyncOptions">The options.</param>
		/// <returns></returns>
		[Log]
		public static async Task ReadUntilRemoteClosedAsync(
			[NotNull] this IXStream stream,
			AsyncOptions asyncOptions)
		{
			try
			{
				while (true)
				{
					// A null stanza means the stream ended, so the loop stops normally.
					if (await stream.ReadAsync(asyncOptions) == null)
						break;
				}
			}
			catch (XStreamErrorException e)
			{
				// Only a closed condition raised by the remote side counts as normal completion; a
				// local close or any other stream error is rethrown.
				if(!e.StreamError.ConditionEquals(XStreamErrors.Closed) || !e.IsRemote)
					throw;
			}
		}

		/// <summary>
		/// Writes a <see cref="XStanza"/> to the <see cref="IXStream"/> asynchronously.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="stanza">The XML element.</param>
		/// <param name="asyncOptions">The options.</param>
		[Log]
		public static Task WriteAsync(
			[NotNull] this IXStream stream,
			[NotNull] XStanza stanza,
			AsyncOptions asyncOptions)
		{
			// The single stanza is wrapped in a one-element array for the batch write.
			return stream.WriteAsync(new[] { stanza  }, asyncOptions);
		}
	}
}
