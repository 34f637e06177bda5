/*
 * Converts message text to bytes and back under one data coding.
 */
namespace SolteLio.Net.Smpp;

public interface ISmppMessageEncoder
{
    SmppDataCoding DataCoding { get; }

    Bytes Encode([NotNull] String message);
    String Decode([NotNull] Bytes message);
}
