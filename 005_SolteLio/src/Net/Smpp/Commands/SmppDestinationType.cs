/*
 * Destination kinds with explicit one-byte codes; None is 0.
 */
namespace SolteLio.Net.Smpp.Commands;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf 5.4.1.1.
/// </remarks>
public enum SmppDestinationType
{
    None = 0x00,
    Sme = 0x01,
    DistributionList = 0x02,
}
