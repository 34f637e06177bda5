/*
 * Implements the SafeZone user client over a messaging channel: each method wraps its request in a
 * query stanza and sends it through the shared _channel with the caller's async options. Reads are
 * built as get requests and changes as set requests. All but the multi-profile read also pass the
 * request's SafeZoneId to the builder. Methods with a typed result unwrap it from the reply
 * payload; the rest return the query task itself, so callers only see completion or failure.
 */
namespace SolteLio.SafeZone.Users.Service
{
	using SolteLio.Messaging.Stanzas;
	using SolteLio.Messaging.Channels;
	using SolteLio.Threading.Tasks;
	using System.Reactive.Disposables;
	using System.Threading.Tasks;
	using System.Reactive.Threading.Tasks;
	using System.Linq.Expressions;
	using PostSharp.Patterns.Contracts;
	using SolteLio.SafeZone.Users.Protocol;


	public static partial class XChannelExtensions
	{
		private partial class ChannelClient :  ISafeZoneUserClient, IFaultable
		{
						
			public Task<XSafeZoneUserProfile> GetProfileAsync ( [NotNull] XSafeZoneUserProfile request, AsyncOptions asyncOptions = null )
			{
				// The payload is cast directly rather than with as, so a reply carrying another
				// payload type throws InvalidCastException instead of yielding null.
				return _channel.QueryAsync ( XQuery.Build.GetRequest ( request, request.SafeZoneId ),  asyncOptions ).ToResult (  x => ( XSafeZoneUserProfile )x.RequestOrResponse );
			}
						
			public Task<XSafeZoneUserProfiles> GetProfilesAsync ( [NotNull] XSafeZoneUserProfiles request, AsyncOptions asyncOptions = null )
			{
				// Unlike the single-profile read, no SafeZoneId is passed to the request builder
				// here.
				return _channel.QueryAsync ( XQuery.Build.GetRequest ( request ),  asyncOptions ).ToResult (  x => ( XSafeZoneUserProfiles )x.RequestOrResponse );
			}
						
			public Task GrantRoleAsync ( [NotNull] XSafeZoneUserGrantRole request, AsyncOptions asyncOptions = null )
			{
				// Returned as a plain Task, so whatever the reply contains is not read by this
				// method.
				return _channel.QueryAsync ( XQuery.Build.SetRequest ( request, request.SafeZoneId ),  asyncOptions );
			}
						
			public Task GroupAddAsync ( [NotNull] XSafeZoneUserGroupAdd request, AsyncOptions asyncOptions = null )
			{
				return _channel.QueryAsync ( XQuery.Build.SetRequest ( request, request.SafeZoneId ),  asyncOptions );
			}
						
			public Task GroupMassAddAsync ( [NotNull] XSafeZoneUserGroupMassAdd request, AsyncOptions asyncOptions = null )
			{
				return _channel.QueryAsync ( XQuery.Build.SetRequest ( request, request.SafeZoneId ),  asyncOptions );
			}
						
			public Task GroupMassRemoveAsync ( [NotNull] XSafeZoneUserGroupMassRemove request, AsyncOptions asyncOptions = null )
			{
				return _channel.QueryAsync ( XQuery.Build.SetRequest ( request, request.SafeZoneId ),  asyncOptions );
			}
						
			public Task GroupRemoveAsync ( [NotNull] XSafeZoneUserGroupRemove request, AsyncOptions asyncOptions = null )
			{
				return _channel.QueryAsync ( XQuery.Build.SetRequest ( request, request.SafeZoneId ),  asyncOptions );
			}
						
			public Task<XSafeZoneUserImports> ImportAsync ( [NotNull] XSafeZoneUserImports request, AsyncOptions asyncOptions = null )
			{
				// Import is sent as a set request but, unlike the other changes, hands back the
				// reply payload cast to the imports type.
				return _channel.QueryAsync ( XQuery.Build.SetRequest ( request, request.SafeZoneId ),  asyncOptions ).ToResult (  x => ( XSafeZoneUserImports )x.RequestOrResponse );
			}
		}
	}
}
