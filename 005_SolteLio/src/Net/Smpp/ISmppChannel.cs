/*
 * An SMPP packet channel that must be opened before packets are sent or received. ReceiveAsync
 * requires a count greater than zero and returns packets as a sequence. It is disposable.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Smpp;

public interface ISmppChannel : IDisposable
{
    Task OpenAsync(AsyncOptions asyncOptions);

    Task SendAsync(
        [NotNull] IEnumerable<SmppPacket> packets,
        AsyncOptions asyncOptions);

    Task<IEnumerable<SmppPacket>> ReceiveAsync(
        [GreaterThan(0)] Int32 count,
        AsyncOptions asyncOptions);
}
