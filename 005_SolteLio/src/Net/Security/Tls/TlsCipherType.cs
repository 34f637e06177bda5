namespace SolteLio.Net.Security.Tls;

public enum TlsCipherType
{
    /// <summary>
    /// Stream and Block need a separate MAC; Aead authenticates within the cipher.
    /// </summary>
    Stream,
    Block,
    Aead
}
