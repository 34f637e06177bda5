/*
 * Numeric choices for an SMPP delivery-receipt request. The values run from zero to three.
 */
namespace SolteLio.Net.Smpp.Commands
{
    public enum SmppSmscDeliveryReceipt
    {
        None = 0,

        SuccessOrFailure = 1,

        FailureOnly = 2,

        SuccessOnly = 3
    }
}
