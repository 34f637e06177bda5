/*
 * Lifecycle states of a stream; Created is zero, so it is the default value.
 */
namespace SolteLio.Messaging.Streams;

public enum XStreamState
{
    Created,
    Opening,
    Open,
    Closing,
    Closed,
    Faulted,
}
