// Stand-in for java.net.NetworkInterface and java.util.Collections as the library calls them: the interfaces are this machine's, as .NET sees them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Android.Runtime;
using NetInterface = System.Net.NetworkInformation.NetworkInterface;
using NetStatus = System.Net.NetworkInformation.OperationalStatus;
using NetType = System.Net.NetworkInformation.NetworkInterfaceType;

namespace Java.Net
{
	[Register ("java/net/InetAddress", DoNotGenerateAcw = true)]
	public class InetAddress : Java.Lang.Object
	{
		internal InetAddress (System.Net.IPAddress address) { Address = address; }
		internal System.Net.IPAddress Address { get; }
		/// <summary>
		/// Always "/" plus the address; Java puts a host name before the slash when one is known.
		/// </summary>
		public override string ToString () => "/" + Address;
	}

	[Register ("java/net/InterfaceAddress", DoNotGenerateAcw = true)]
	public sealed class InterfaceAddress : Java.Lang.Object
	{
		internal InterfaceAddress (InetAddress address, InetAddress broadcast) { Address = address; Broadcast = broadcast; }
		public InetAddress Address { get; }
		// Only IPv4 addresses have a broadcast address.
		public InetAddress Broadcast { get; }
	}

	[Register ("java/net/NetworkInterface", DoNotGenerateAcw = true)]
	public sealed class NetworkInterface : Java.Lang.Object
	{
		readonly NetInterface source;

		NetworkInterface (NetInterface source) { this.source = source; }

		public static Java.Util.IEnumeration NetworkInterfaces => new Enumeration (NetInterface.GetAllNetworkInterfaces ().Select (i => (Java.Lang.Object) new NetworkInterface (i)).ToList ());

		public string Name => source.Name;
		public string DisplayName => source.Description;
		public bool IsUp => source.OperationalStatus == NetStatus.Up;
		public bool IsLoopback => source.NetworkInterfaceType == NetType.Loopback;
		public bool IsPointToPoint => source.NetworkInterfaceType == NetType.Ppp;
		public bool SupportsMulticast () => source.SupportsMulticast;

		public IList<InterfaceAddress> InterfaceAddresses => source.GetIPProperties ().UnicastAddresses
			.Select (a => new InterfaceAddress (new InetAddress (a.Address), a.Address.AddressFamily == AddressFamily.InterNetwork ? new InetAddress (System.Net.IPAddress.Broadcast) : null))
			.ToList ();

		sealed class Enumeration : Java.Lang.Object, Java.Util.IEnumeration
		{
			readonly List<Java.Lang.Object> items;
			int next;
			public Enumeration (List<Java.Lang.Object> items) { this.items = items; }
			public bool HasMoreElements => next < items.Count;
			public Java.Lang.Object NextElement () => items [next++];
		}
	}
}

namespace Java.Util
{
	public static class Collections
	{
		public static IList<Java.Lang.Object> List (IEnumeration e)
		{
			var list = new List<Java.Lang.Object> ();
			while (e.HasMoreElements)
				list.Add (e.NextElement ());
			return list;
		}
	}
}
