/*
 * Tracks whether and how the device can reach the network. From API level 28 it registers a
 * default-network callback; on older versions it listens for the connectivity-change broadcast.
 * Both paths map system data to a Reachability through CreateFromCapabilities or
 * CreateFromNetworkInfo and pass it to OnReachabilityChanged, which stores it in _reachability
 * before the base class is notified. Disposal uses the same API-level test to undo whichever
 * registration was made.
 */
using Android.Content;
using Android.Net;
using SolteLio.Annotations;

namespace SolteLio.Net;

public class AndroidReachabilityProvider : ReachabilityProvider
{
    private readonly NetworkCallback? _callback;
    private readonly ConnectivityBroadcastReceiver? _connectivityBroadcastReceiver;
    private readonly ConnectivityManager? _connectivityManager;
    private readonly Context _context;
    private readonly Intent? _receiverIntent;
    /// <summary>
    /// Written by the callbacks and read through the Reachability property, possibly on other
    /// threads; it holds a default Reachability until the first event.
    /// </summary>
    private volatile Reachability _reachability = new();

    public AndroidReachabilityProvider([NotNull] Context context)
    {
        _context = context;
        // Later calls assume this service is not null.
        _connectivityManager = (ConnectivityManager?)context.GetSystemService(Context.ConnectivityService);
        _connectivityBroadcastReceiver = new ConnectivityBroadcastReceiver(this);

        if (AndroidVersion.ApiLevel >= 28)
            _callback = RegisterDefaultNetworkCallback();
        else
        {
            using var filter = new IntentFilter(ConnectivityManager.ConnectivityAction);
            // The intent returned by registration is kept only so it can be disposed together with
            // the receiver.
            _receiverIntent = context.RegisterReceiver(_connectivityBroadcastReceiver, filter);
        }
    }

    private NetworkCallback RegisterDefaultNetworkCallback()
    {
        // Try several times until success; to attempt to avoid the following exception (which seems to be a race condition inside Android):
        // Java.Lang.SecurityException: UID 10089 does not have permission to listen on network
        //  at android.os.Parcel.createException(Parcel.java:1953)
        //  at android.os.Parcel.readException(Parcel.java:1914)
        //  at android.os.Parcel.readException(Parcel.java:1864)
        //  at android.net.IConnectivityManager$Stub$Proxy.listenForNetwork(IConnectivityManager.java:2180)
        //  at android.net.ConnectivityManager.registerNetworkCallback(ConnectivityManager.java:1444)
        //  at android.net.ConnectivityManager.registerNetworkCallback(ConnectivityManager.java:1227)
        //  at android.net.ConnectivityManager.registerDefaultNetworkCallback(ConnectivityManager.java:1317)
        //  at SolteLio.Net.AndroidReachabilityProvider.RegisterDefaultNetworkCallback() in D:\a\1\s\Source\Libraries\SolteLio.Applications.Core.Platform\Android\Net\AndroidReachabilityProvider.cs:line 41
        for (var i = 1;; ++i)
            try
            {
                var callback = new NetworkCallback(this);
                _connectivityManager!.RegisterDefaultNetworkCallback(callback);
                return callback;
            }
            catch (Java.Lang.SecurityException)
            {
                // Attempts 1 to 9 yield the thread and retry when a SecurityException occurs; a
                // tenth failure rethrows it to the constructor.
                if (i >= 10)
                    throw;
                Java.Lang.Thread.Yield();
            }
    }

    protected override void OnDisposing()
    {
        using (_receiverIntent)
        using (_connectivityBroadcastReceiver)
        using (_connectivityManager)
        {
            // This must match the constructor's API test, because only one of the two
            // registrations exists.
            if (AndroidVersion.ApiLevel >= 28)
                _connectivityManager!.UnregisterNetworkCallback(_callback);
            else
                _context.UnregisterReceiver(_connectivityBroadcastReceiver);
        }

        base.OnDisposing();
    }

    public override Reachability Reachability => _reachability;

    /// <summary>
    /// Transports are checked in order, so a network that reports both Wifi and Cellular maps to
    /// Wifi, level and score 2. Level and score are always equal: Ethernet 1, Wifi 2, Cellular 3,
    /// other 4. A null value, or one without the Internet capability, gives the default
    /// Reachability, as a lost network does.
    /// </summary>
    private static Reachability CreateFromCapabilities(NetworkCapabilities? capabilities)
    {
        if (capabilities is null || !capabilities.HasCapability(NetCapability.Internet))
            return new Reachability();

        int level, score;
        ReachabilityNetwork network;
        string description;
        if (capabilities.HasTransport(TransportType.Ethernet))
        {
            level = 1;
            score = 1;
            network = ReachabilityNetwork.WiredEthernet;
            description = "Ethernet";
        }
        else if (capabilities.HasTransport(TransportType.Wifi))
        {
            level = 2;
            score = 2;
            network = ReachabilityNetwork.Wifi;
            description = "Wifi";
        }
        else if (capabilities.HasTransport(TransportType.Cellular))
        {
            level = 3;
            score = 3;
            network = ReachabilityNetwork.Cellular;
            description = "Cellular";
        }
        else
        {
            level = 4;
            score = 4;
            network = ReachabilityNetwork.None;
            description = "Unknown";
        }

        return new Reachability(level, score, network, description);
    }

    /// <summary>
    /// Legacy counterpart of CreateFromCapabilities with the same 1 to 4 ranking. The five mobile
    /// connection types all map to Cellular, and the description is the connection type's name. A
    /// null or unavailable network gives the default Reachability.
    /// </summary>
    private static Reachability CreateFromNetworkInfo(NetworkInfo? networkInfo)
    {
        if (networkInfo is null || !networkInfo.IsAvailable)
            return new Reachability();

        int level, score;
        ReachabilityNetwork network;
        var description = networkInfo.Type.ToStringInvariant();
        switch (networkInfo.Type)
        {
            case ConnectivityType.Ethernet:
                level = 1;
                score = 1;
                network = ReachabilityNetwork.WiredEthernet;
                break;
            case ConnectivityType.Wifi:
                level = 2;
                score = 2;
                network = ReachabilityNetwork.Wifi;
                break;
            case ConnectivityType.Mobile:
            case ConnectivityType.MobileDun:
            case ConnectivityType.MobileHipri:
            case ConnectivityType.MobileMms:
            case ConnectivityType.MobileSupl:
                level = 3;
                score = 3;
                network = ReachabilityNetwork.Cellular;
                break;
            default:
                level = 4;
                score = 4;
                network = ReachabilityNetwork.None;
                break;
        }

        return new Reachability(level, score, network, description);
    }

    private void OnAvailable(Network network)
    {
        // Capabilities can be null for a network that has already gone, which
        // CreateFromCapabilities maps to the default Reachability.
        OnReachabilityChanged(CreateFromCapabilities(_connectivityManager!.GetNetworkCapabilities(network)));
    }

    private void OnCapabilitiesChanged(NetworkCapabilities capabilities)
    {
        OnReachabilityChanged(CreateFromCapabilities(capabilities));
    }

    private void OnConnectivityChanged()
    {
        OnReachabilityChanged(CreateFromNetworkInfo(_connectivityManager!.ActiveNetworkInfo));
    }

    /// <summary>
    /// Losing the default network resets to the default Reachability, as OnUnavailable does.
    /// </summary>
    private void OnLost()
    {
        OnReachabilityChanged(new Reachability());
    }

    protected override void OnReachabilityChanged(Reachability reachability)
    {
        _reachability = reachability;
        base.OnReachabilityChanged(reachability);
    }

    private void OnUnavailable()
    {
        OnReachabilityChanged(new Reachability());
    }

    /// <summary>
    /// Used only below API 28; any connectivity broadcast triggers a fresh read of the active
    /// network.
    /// </summary>
    private class ConnectivityBroadcastReceiver : BroadcastReceiver
    {
        private readonly AndroidReachabilityProvider? _reachabilityProvider;

        public ConnectivityBroadcastReceiver(AndroidReachabilityProvider reachabilityProvider)
        {
            _reachabilityProvider = reachabilityProvider;
        }

        public override void OnReceive(Context? context, Intent? intent)
        {
            _reachabilityProvider!.OnConnectivityChanged();
        }
    }

    /// <summary>
    /// The Network argument is ignored; because this callback is registered for the default
    /// network, each event replaces the stored state with the newest data.
    /// </summary>
    private class NetworkCallback : ConnectivityManager.NetworkCallback
    {
        private readonly AndroidReachabilityProvider _provider;

        public NetworkCallback(AndroidReachabilityProvider provider)
        {
            _provider = provider;
        }

        public override void OnAvailable(Network network)
        {
            _provider.OnAvailable(network);
        }

        public override void OnCapabilitiesChanged(Network network, NetworkCapabilities networkCapabilities)
        {
            _provider.OnCapabilitiesChanged(networkCapabilities);
        }

        public override void OnLost(Network network)
        {
            _provider.OnLost();
        }

        public override void OnUnavailable()
        {
            _provider.OnUnavailable();
        }
    }
}
