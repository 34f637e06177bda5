/*
 * Extension methods for WebRequest: one awaits a response only to dispose it, and the generic
 * setters assign a property and return the same request as its own type T, so calls can be chained
 * without casts.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net
{
	/// <summary>
	/// Exposes very useful <see cref="WebRequest"/> related functionality.
	/// </summary>
	public static class WebRequestExtensions
	{
		#region Public methods
		[TraceAsync]
		public static async Task GetEmptyResponseAsync([NotNull] this WebRequest request)
		{
			// The empty block disposes the response at once without reading it; errors from
			// GetResponseAsync still reach the caller.
			using (var response = await request.GetResponseAsync()) { }
		}

		public static T SetCredentials<T>([NotNull] this T request, ICredentials value) where T : WebRequest
		{
			request.Credentials = value;
			return request;
		}

		public static T SetMethod<T>([NotNull] this T request, String value) where T : WebRequest
		{
			request.Method = value;
			return request;
		}

		public static T SetUseDefaultCredentials<T>([NotNull] this T request, Boolean value) where T : WebRequest
		{
			request.UseDefaultCredentials = value;
			return request;
		}
		#endregion
	}
}
