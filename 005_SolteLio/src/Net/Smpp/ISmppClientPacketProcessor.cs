/*
 * Answers a query by using the queryable it is given to exchange packets.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Smpp;

public interface ISmppClientPacketProcessor
{
    Task RespondAsync(
        [NotNull] ISmppQueryable queryable,
        [NotNull] SmppQuery query,
        AsyncOptions asyncOptions);
}
