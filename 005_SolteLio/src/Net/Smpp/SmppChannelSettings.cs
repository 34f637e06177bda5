namespace SolteLio.Net.Smpp
{
    /// <summary>
    /// Base of the settings an SMPP channel is opened with; sealed once a channel takes them.
    /// </summary>
    [Sealable]
    public abstract class SmppChannelSettings : Sealable
    {
    }
}
