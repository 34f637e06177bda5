/*
 * Copies a web response's body into a caller-supplied writable stream asynchronously, honouring
 * the cancellation token carried by the given options.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net
{
	/// <summary>
	/// Exposes very useful <see cref="WebResponse"/> related functionality.
	/// </summary>
	public static class WebResponseExtensions
	{
		#region Public methods
		[TraceAsync]
		public static async Task CopyResponseStreamToAsync([NotNull] this WebResponse response, [CanWrite] Stream stream, AsyncOptions asyncOptions)
		{
			var ws = response.GetResponseStream();
			// The response stream is disposed in finally even when copying fails or is cancelled;
			// a null stream copies nothing.
			try
			{
				if (ws != null)
					await ws.CopyToAsync(stream, asyncOptions.CancellationToken);
			}
			finally
			{
				ws?.Dispose();
			}
		}
		#endregion
	}
}
