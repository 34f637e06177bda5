/*
 * Record content types 20 to 23; None at 0 marks the absence of a type.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsRecordType
{
    None                = 0,
    ChangeCipherSpec    = 20,
    Alert               = 21,
    Handshake           = 22,
    ApplicationData     = 23
}
