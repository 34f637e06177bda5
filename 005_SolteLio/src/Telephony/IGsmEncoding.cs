/*
 * Converts between .NET strings and byte arrays in GSM encoding.
 */
namespace SolteLio.Telephony
{
    public interface IGsmEncoding
    {
        byte[] GetBytes(string value);
        string GetString(byte[] value);
    }
}
