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

    /// <summary>
    /// The names the platform providers give the same networks: a wired Ethernet is a LAN, Wi-Fi
    /// a wireless LAN, cellular a wireless WAN, and a transport they cannot name is unknown.
    /// </summary>
    WiredEthernet = Lan,
    Wifi = WLan,
    Cellular = WWan,
    None = Unknown,
}
