namespace SolteLio.Net;

public enum ReachabilityNetwork
{
    /// <summary>
    /// Unknown is zero, the default, so an unset field reads as Unknown.
    /// </summary>
    Unknown,
    Lan,
    Wan,
    WLan,
    WWan,
}
