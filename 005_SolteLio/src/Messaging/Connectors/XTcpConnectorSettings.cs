/*
 * Holds the options for opening a TCP connection: host and port, redirect policy, socket profile,
 * IPv4 preference, and the factory that turns a connected socket into a message stream.
 */
using SolteLio.IO;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.IO;
using SolteLio.Net.Sockets;

using PostSharp.Patterns.Contracts;

using System;
using System.Net.Sockets;

namespace SolteLio.Messaging.Connectors;

/// <exclude />
public class XTcpConnectorSettings
:
	XSettings
{
	/// <summary>
	/// Uses the shared client port constant as the port.
	/// </summary>
	public XTcpConnectorSettings( String hostName )
	:
		this( hostName, XConstants.TcpClientPort )
	{
	}

	/// <summary>
	/// The port contract allows any value from 0 to 65,535, including 0.
	/// </summary>
	public XTcpConnectorSettings
	(
		[NotEmpty]
		String hostName,

		[Bounded( 0, 65_535 )]
		Int32 port
	)
	{
		HostName = hostName;
		Port = port;
	}

	public Boolean AllowRedirects
	{
		get => _allowRedirects;
		set => _allowRedirects = value;
	}
	private Boolean _allowRedirects;

	public String HostName { get; }

	[GreaterThan( 0 )]
	public Int32 MaxRedirects
	{
		get => _maxRedirects;
		set => _maxRedirects = value;
	}
	/// <summary>
	/// Five redirects by default, and the contract requires any new value to be above zero.
	/// </summary>
	private Int32 _maxRedirects = 5;

	public Int32 Port { get; }

	public ISocketProfile? SocketProfile
	{
		get => _socketProfile;
		// Assigning null restores the default profile instead of storing null.
		set => _socketProfile = value ?? SolteLio.Net.Sockets.SocketProfile.Default;
	}
	private ISocketProfile? _socketProfile = SolteLio.Net.Sockets.SocketProfile.Default;

	public Func<XInitiatorStreamSettings, Socket, IXStream> StreamFactory
	{
		// While no factory has been set, or after null is assigned, the default factory is
		// returned.
		get => _streamFactory ?? DefaultStreamFactory;
		set => _streamFactory = value;
	}
	private Func<XInitiatorStreamSettings, Socket, IXStream>? _streamFactory;

	/// <summary>
	///  If true, prefer IPv4 when connecting.
	/// </summary>
	public Boolean PreferIPv4
	{
		get => _preferIPv4;
		set => _preferIPv4 = value;
	}
	private Boolean _preferIPv4;

	private static IXStream DefaultStreamFactory
	(
		XInitiatorStreamSettings settings,
		Socket socket
	)
	{
		// The NetworkStream owns the socket, and the initiator stream owns the stream it wraps, so
		// disposing the result releases the layers beneath it.
		return Guard
			.New( () => new NetworkStream( socket, ownsSocket: true ) )
			.New( x => x.AsThrowIfDisposed() )
			.Get( x => new XIOInitiatorStream( x, ownsStream: true, settings ) );
	}
}
