using System;
using System.Net;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net
{
	/// <summary>
	/// Exposes very useful <see cref="WebException"/> related functionality.
	/// </summary>
	public static class WebExceptionExtensions
	{
		#region WebException Extension
		/// <summary>
		/// Gets a value indicating whether the exception was likely *temporary* and can be retried.
		/// </summary>
		public static Boolean IsTransient([NotNull] this WebException ex)
		{
			// These statuses mean the request failed at the network level before a full response
			// arrived, so repeating it may succeed.
			switch (ex.Status)
			{
				case WebExceptionStatus.NameResolutionFailure:
				case WebExceptionStatus.ConnectFailure:
				case WebExceptionStatus.ReceiveFailure:
				case WebExceptionStatus.SendFailure:
				case WebExceptionStatus.PipelineFailure:
				case WebExceptionStatus.RequestCanceled:
				case WebExceptionStatus.ConnectionClosed:
				case WebExceptionStatus.KeepAliveFailure:
				case WebExceptionStatus.Timeout:
					return true;
			}

			// Protocol errors carry an HTTP response; only timeout and gateway or availability
			// codes are treated as temporary, so other 4xx and 5xx codes are not retried.
			var response = ex.Response as HttpWebResponse;
			if (response != null)
			{
				switch (response.StatusCode)
				{
					case HttpStatusCode.RequestTimeout:
					case HttpStatusCode.BadGateway:
					case HttpStatusCode.ServiceUnavailable:
					case HttpStatusCode.GatewayTimeout:
						return true;
				}
			}

			return false;
		}
		#endregion
	}
}
