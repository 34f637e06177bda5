/*
 * Sends user-management requests for a safe zone over the shared _channel, one query per call,
 * passing the caller's AsyncOptions through unchanged. The first five calls and SignUpAsync build
 * a set query with XQuery.Build.SetRequest, passing the request together with its own SafeZoneId.
 * SignUpAsync and the two sign-in lookups keep the reply and cast its RequestOrResponse to their
 * return type. The two lookups build a get query with GetRequest, which is given no zone id.
 */
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using XAttribute = System.Xml.Linq.XAttribute;
using XCData = System.Xml.Linq.XCData;
using XComment = System.Xml.Linq.XComment;
using XContainer = System.Xml.Linq.XContainer;
using XDeclaration = System.Xml.Linq.XDeclaration;
using XDocument = System.Xml.Linq.XDocument;
using XDocumentType = System.Xml.Linq.XDocumentType;
using XElement = System.Xml.Linq.XElement;
using XName = System.Xml.Linq.XName;
using XNamespace = System.Xml.Linq.XNamespace;
using XNode = System.Xml.Linq.XNode;
using XNodeEqualityComparer = System.Xml.Linq.XNodeEqualityComparer;
using XObject = System.Xml.Linq.XObject;
using XProcessingInstruction = System.Xml.Linq.XProcessingInstruction;
using XStreamingElement = System.Xml.Linq.XStreamingElement;
using XText = System.Xml.Linq.XText;

namespace SolteLio.SafeZone.Users.Service
{
	public static partial class XChannelExtensions
	{
		private partial class ChannelClient: ISafeZoneUserClient, IFaultable
		{
			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task DeleteTemplateAsync([NotNull] XSafeZoneUserDeleteTemplate request, AsyncOptions asyncOptions)
			{
				// The returned task is handed back as is, with no reply read, so the caller sees
				// only completion or the fault raised by the query.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task DisableAsync([NotNull] XSafeZoneUserDisable request, AsyncOptions asyncOptions)
			{
				// Same set query as DeleteTemplateAsync; only the request type differs.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task EnableAsync([NotNull] XSafeZoneUserEnable request, AsyncOptions asyncOptions)
			{
				// Same set query as DisableAsync, built from an enable request.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task EnqueueInviteAsync([NotNull] XSafeZoneUserInvites request, AsyncOptions asyncOptions)
			{
				// The invites request goes through the same set query, and its reply is discarded
				// like the ones above.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task EnqueuePurgeAsync([NotNull] XSafeZoneUserPurge request, AsyncOptions asyncOptions)
			{
				// Same set query again, here for a purge request; nothing is read from the reply.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
			}

			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task<XSafeZoneUserSignUp> SignUpAsync([NotNull] XSafeZoneUserSignUp request, AsyncOptions asyncOptions)
			{
				// Unlike the calls above, the reply is kept: ToResult maps the completed query to
				// its RequestOrResponse. The cast throws InvalidCastException if that payload is
				// another type, and a null payload passes through as null.
				return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions).ToResult(x => (XSafeZoneUserSignUp) x.RequestOrResponse);
			}

			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task<XSafeZoneUserSignInInfo> GetSignInInfoAsync([NotNull] XSafeZoneUserSignInInfo request, AsyncOptions asyncOptions)
			{
				// GetRequest gets no SafeZoneId, so anything that scopes the lookup must travel
				// inside the request object itself.
				return _channel.QueryAsync(XQuery.Build.GetRequest(request), asyncOptions).ToResult(x => (XSafeZoneUserSignInInfo) x.RequestOrResponse);
			}

			/// <returns>A <see cref="T:System.Threading.Tasks.Task"/> that represents the asynchronous operation.</returns>
			public Task<XSafeZoneUserSignInStatus> GetSignInStatusAsync([NotNull] XSafeZoneUserSignInStatus request, AsyncOptions asyncOptions)
			{
				// Same get-and-cast pattern as GetSignInInfoAsync, with the reply cast to
				// XSafeZoneUserSignInStatus.
				return _channel.QueryAsync(XQuery.Build.GetRequest(request), asyncOptions).ToResult(x => (XSafeZoneUserSignInStatus) x.RequestOrResponse);
			}
		}
	}
}
