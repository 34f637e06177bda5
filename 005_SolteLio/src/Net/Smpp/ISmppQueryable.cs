/*
 * Sends one request packet and completes with the response packet.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Smpp;

public interface ISmppQueryable
{
    Task<SmppPacket> QueryAsync(
        SmppPacket request,
        AsyncOptions asyncOptions);
}
