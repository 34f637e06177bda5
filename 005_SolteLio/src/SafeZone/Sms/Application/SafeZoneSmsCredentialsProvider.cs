namespace SolteLio.SafeZone.Sms.Application;

/// <summary>
/// Provides authentication credentials to send an SMS.
/// </summary>
[PublicAPI]
public abstract class SafeZoneSmsCredentialsProvider
{
    /// <summary>
    /// Gets the credentials.
    /// </summary>
    public abstract bool TryGet(out Bytes key, out Bytes secret);
}
