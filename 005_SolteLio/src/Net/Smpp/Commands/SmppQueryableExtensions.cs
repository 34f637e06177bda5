/*
 * Extension methods that send SMPP commands through ISmppQueryable.QueryAsync, each turning a
 * request into a packet; the submit methods wrap the reply in the matching response type and
 * return its MessageId, while enquire-link returns the query task without parsing the reply.
 */
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
	public static class SmppQueryableExtensions
	{
		public static Task EnquireLinkAsync([NotNull] this ISmppQueryable client, AsyncOptions asyncOptions)
		{
			return client.QueryAsync(new SmppEnquireLinkRequest().ToPacket(), asyncOptions);
		}

		public static async Task<string> SubmitMultipleShortMessagesAsync([NotNull] this ISmppQueryable client, [NotNull] SmppSubmitMultipleShortMessagesRequest request, AsyncOptions asyncOptions)
		{
			// ConfigureAwait(false) lets the code resume without the caller's synchronization
			// context before the reply packet is parsed.
			return new SmppSubmitMultipleShortMessagesResponse(await client.QueryAsync(request.ToPacket(), asyncOptions).ConfigureAwait(false)).MessageId;
		}

		public static async Task<string> SubmitShortMessageAsync([NotNull] this ISmppQueryable client, [NotNull] SmppSubmitShortMessageRequest request, AsyncOptions asyncOptions)
		{
			return new SmppSubmitShortMessageResponse(await client.QueryAsync(request.ToPacket(), asyncOptions).ConfigureAwait(false)).MessageId;
		}
	}
}
