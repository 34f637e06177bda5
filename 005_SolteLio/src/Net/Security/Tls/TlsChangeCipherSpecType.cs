/*
 * Change-cipher-spec message type; the real type is 1 and None is 0.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsChangeCipherSpecType
{
    None                = 0,
    ChangeCipherSpec    = 1
}
