/*
 * Opens a TCP-based messaging stream. It resolves the configured host, tries each resolved address
 * in turn until a socket connects, applies the socket profile, builds the stream through the
 * settings' factory and tags it with the remote address and protocol. When redirects are allowed,
 * the stream is wrapped so that a remote see-other-host error is handled in one of two ways.
 * During open, the wrapper connects to the named host and swaps the inner stream. During reads and
 * writes, it only rewrites the connector's endpoint. The endpoint is shared between the connector
 * and its wrappers, so later ConnectAsync calls target the last redirect host.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Net;
using SolteLio.Net.Sockets;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using HideInCallstackAttribute = PostSharp.Patterns.Diagnostics.HideInCallstackAttribute;

namespace SolteLio.Messaging.Connectors
{
[HideInCallstack]
public class XTcpConnector : IXConnector
{
	/// <summary>
	/// Volatile so that an endpoint written by a wrapper stream's redirect handling is seen by the
	/// next ConnectAsync on any thread.
	/// </summary>
	private volatile DnsEndPoint _endpoint;

	public XTcpConnector(String hostName) : this(new XTcpConnectorSettings(hostName))
	{
	}

	public XTcpConnector(String hostName, Int32 port) : this(new XTcpConnectorSettings(hostName, port))
	{
	}

	public XTcpConnector([NotNull] XTcpConnectorSettings settings)
	{
		Settings = settings.AsSealed();
		_endpoint = new DnsEndPoint(settings.HostName, settings.Port);
	}

	private DnsEndPoint Endpoint
	{
		get { return _endpoint; }
		set { _endpoint = value; }
	}

	private XTcpConnectorSettings Settings { get; }

	private async Task<IEnumerable<IPEndPoint>> ResolveAsync(DnsEndPoint endpoint, AsyncOptions asyncOptions)
	{
		asyncOptions.ThrowIfCancellationRequested();

		try
		{
			var addresses = await endpoint.Host.GetHostAddressesAsync(Settings.PreferIPv4).ConfigureAwait(true);

			Tracer.For(this).Verbose($"Resolved {endpoint.Host} to addresses {String.Join(",", addresses)}.");

			// The projection is lazy, but ConnectAsync copies it into a queue at once. Each
			// endpoint keeps the requested port; for example, two addresses with port 5222 give
			// two endpoints on 5222.
			return addresses.Select(x => new IPEndPoint(x, endpoint.Port));
		}
		catch (Exception ex)
		{
			Tracer.For(this).With(ex).Error($"Failed to resolve {endpoint.Host}.");

			throw;
		}
	}

	public async Task<IXStream> ConnectAsync([NotNull] XInitiatorStreamSettings settings, AsyncOptions asyncOptions)
	{
		asyncOptions.ThrowIfCancellationRequested();

		// The queue holds the resolved addresses in order, and each one is dequeued and tried
		// once. The loop ends by returning a stream or by rethrowing once the queue is empty.
		var addresses = new Queue<IPEndPoint>(await ResolveAsync(Endpoint, asyncOptions).ConfigureAwait(true));

		EndPoint address;
		while (!addresses.IsEmpty())
		{
			address = addresses.Dequeue();

			var addressFamily = address.AddressFamily;
			Socket socket;
			try
			{
				socket = new Socket(addressFamily, SocketType.Stream, ProtocolType.Tcp);

				// Whichever of the cancellation callback and the connect path sets this flag first
				// decides the outcome, so a socket that has finished connecting is never disposed
				// by a late cancellation.
				var connectCancellationFlag = new InterlockedFlag();

				try
				{
					using (asyncOptions.CancellationToken.RegisterSafe(() =>
					{
						if (!connectCancellationFlag.TrySet())
						{
							return;
						}

						Tracer.For(this).Verbose("Disposing the socket due to connect cancellation.");

						socket.Dispose();
					}))
					{
						try
						{
							await socket.ConnectAsync(address, asyncOptions).ConfigureAwait(true);
						}
						catch (ObjectDisposedException)
						{
							// Since we just canceled and disposed the socket, cancel the operation instead of throwing an ObjectDisposedException

							if (!connectCancellationFlag.TrySet())
							{
								// The flag was already set, so the cancellation callback disposed
								// the socket and the failure is reported as a cancellation.
								// Otherwise this TrySet claims the flag and the original exception
								// propagates.
								throw new OperationCanceledException();
							}

							throw;
						}
						catch (OperationCanceledException)
						{
							throw;
						}
						catch (SocketException ex)
						{
							// If the operation was aborted the connect async was likely canceled
							if (ex.SocketErrorCode == SocketError.ConnectionAborted || ex.SocketErrorCode == SocketError.OperationAborted)
							{
								// An aborted connect with the flag already taken means the
								// callback disposed the socket, so it becomes a cancellation.
								if (!connectCancellationFlag.TrySet())
								{
									throw new OperationCanceledException();
								}
							}

							Tracer.For(this).With(ex).Error($"Failed to connect to {address}.");

							throw;
						}
						catch (Exception ex)
						{
							Tracer.For(this).With(ex).Error($"Failed to connect to {address}.");

							throw;
						}

						// Claims the flag after a successful connect. If the callback got there
						// first, the socket is already disposed and the connection is abandoned.
						if (!connectCancellationFlag.TrySet())
						{
							throw new OperationCanceledException();
						}

						Tracer.For(this).Verbose($"Connected to {address}.");
					}

					// Runs after the registration is disposed, so cancellation can no longer
					// dispose the socket beneath the new stream.
					Settings.SocketProfile.Apply(socket);
					var remoteEndPoint = socket.RemoteEndPoint as IPEndPoint;

					var stream = Settings.StreamFactory(settings, socket);

					if (remoteEndPoint != null)
					{
						stream.Properties.SetValue(XStreamProperties.RemoteIPAddress, remoteEndPoint.Address);
					}

					stream.Properties.SetValue(XStreamProperties.Protocol, "tcp");

					if (Settings.AllowRedirects)
					{
						return new XRedirectableStream(this, settings, stream);
					}

					return stream;
				}
				catch
				{
					// Each failed attempt releases its socket. Only cancellation or running out of
					// addresses stops the loop.
					socket.Dispose();

					if (asyncOptions.IsCancellationRequested)
					{
						throw;
					}

					// If there are no other addresses to attempt a connection then propagate the exception
					if (addresses.IsEmpty())
					{
						throw;
					}

					// Continue the loop and attempt a connection to the next endpoint
				}
			}
			catch (ArgumentException)
			{
				// This also catches an ArgumentException rethrown by the inner handler on the last
				// address, so callers see a SocketException instead.
				throw new SocketException((Int32) SocketError.ProtocolOption);
			}
		}

		// No connection was made since there were no endpoints given
		throw new SocketException((Int32) SocketError.NetworkUnreachable);
	}

	private class XRedirectableStream : XStream
	{
		/// <summary>
		/// Counts redirects across every operation on this wrapper and is never reset, so
		/// MaxRedirects bounds the wrapper's whole lifetime.
		/// </summary>
		private readonly InterlockedInt32 _redirects = new InterlockedInt32();

		private readonly XTcpConnector _connector;

		private readonly XInitiatorStreamSettings _initiatorStreamSettings;

		/// <summary>
		/// Holds the current inner stream. It is replaced only by a compare-exchange after a
		/// redirect connects.
		/// </summary>
		private readonly InterlockedReference<IXStream> _stream;

		public XRedirectableStream(XTcpConnector connector, XInitiatorStreamSettings initiatorStreamSettings, IXStream stream) : base(stream.Properties)
		{
			_connector = connector;
			_initiatorStreamSettings = initiatorStreamSettings;
			_stream = new InterlockedReference<IXStream>(stream);

			// Binds the handler to this specific stream so that faults from a later replaced
			// stream can be told apart.
			stream.OnFaulted(x => OnStreamFaulted(stream, x));
		}

		protected override void OnDisposing()
		{
			// The empty using block disposes whichever inner stream is current at disposal time.
			using (_stream.Value)
			{
			}

			base.OnDisposing();
		}

		public override XId From => _stream.Value.From;

		public override String Id => _stream.Value.Id;

		public override CultureInfo LanguageCulture => _stream.Value.LanguageCulture;

		public override XId To => _stream.Value.To;

		public override XStreamVersion Version => _stream.Value.Version;

		protected override Task CloseAsyncCore(XStreamError streamError, AsyncOptions asyncOptions)
		{
			return _stream.Value.CloseAsync(streamError, asyncOptions);
		}

		/// <summary>
		/// Runs the operation against the current inner stream. A remote see-other-host error is
		/// the only error that may cause a retry, and only while under the redirect limit, with TLS
		/// kept when required, and with a parsable target.
		/// </summary>
		private async Task ExecuteWithRedirectAsync(Func<IXStream, Task> function, Boolean isOpen, AsyncOptions asyncOptions)
		{
			while (true)
			{
				asyncOptions.ThrowIfCancellationRequested();

				var stream = _stream.Value;

				try
				{
					await function(stream).ConfigureAwait(true);

					return;
				}
				catch (XStreamErrorException ex)
				{
					if (!ex.IsRemote || ex.StreamError.DefinedCondition.Name != XStreamSeeOtherHost.XName)
					{
						throw;
					}

					if (_redirects.Increment() > _connector.Settings.MaxRedirects)
					{
						throw;
					}

					// The redirect is refused when TLS is required but the current stream does not
					// report it as enabled.
					if (_initiatorStreamSettings.IsTlsRequired && !stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled))
					{
						throw;
					}

					var definedCondition = (XStreamSeeOtherHost) ex.StreamError.DefinedCondition;

					if (!EndPointEx.TryParse(definedCondition.Endpoint, out var endPoint))
					{
						throw;
					}

					var ipEndPoint = endPoint as IPEndPoint;
					var dnsEndPoint = endPoint as DnsEndPoint;

					if (ipEndPoint == null && dnsEndPoint == null)
					{
						throw;
					}

					String host;
					Int32 port;
					if (ipEndPoint != null)
					{
						host = ipEndPoint.Address.ToString();
						// A port of 0 means the target named no port, so the default client port
						// is used.
						port = ipEndPoint.Port == 0 ? XConstants.TcpClientPort : ipEndPoint.Port;
					}
					else
					{
						host = dnsEndPoint.Host;
						port = dnsEndPoint.Port == 0 ? XConstants.TcpClientPort : dnsEndPoint.Port;
					}

					// Reads and writes are not reconnected mid-session. The endpoint is updated so
					// a later ConnectAsync goes to the new host, and the error still propagates.
					if (!isOpen)
					{
						_connector.Endpoint = new DnsEndPoint(host, port);

						throw;
					}

					// AllowRedirects is false, so the new stream is not wrapped again and further
					// redirects are counted by this loop.
					var settings = new XTcpConnectorSettings(host, port)
					{
						AllowRedirects = false,
						SocketProfile = _connector.Settings.SocketProfile,
						StreamFactory = _connector.Settings.StreamFactory
					};

					var connector = new XTcpConnector(settings);

					var newStream = await connector.ConnectAsync(_initiatorStreamSettings, asyncOptions).ConfigureAwait(true);

					// The new stream is swapped in only if no concurrent operation replaced the
					// current one meanwhile. The losing new stream is disposed, and the loop
					// retries on whatever stream is current.
					var originalStream = _stream.CompareExchange(newStream, stream);

					if (originalStream == stream)
					{
						newStream.OnFaulted(x => OnStreamFaulted(newStream, x));

						_connector.Endpoint = new DnsEndPoint(host, port);

						stream.Dispose();
					}
					else
					{
						newStream.Dispose();
					}
				}
			}
		}

		private void OnStreamFaulted(IXStream stream, AggregateException ex)
		{
			// Faults from streams that have since been replaced are ignored.
			if (stream == _stream.Value)
			{
				Faultable.TryFault(ex.InnerExceptions);
			}
		}

		protected override Task OpenAsyncCore(AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
		{
			return ExecuteWithRedirectAsync(x => x.OpenAsync(asyncOptions), true, asyncOptions);
		}

		protected override async Task<IEnumerable<XStanza>> ReadAsyncCore([GreaterThan(0)] Int32 count, AsyncOptions asyncOptions)
		{
			IEnumerable<XStanza> stanzas = null;

			// The result is captured in the closure because the redirect helper returns a plain
			// Task.
			await ExecuteWithRedirectAsync(async x => stanzas = await x.ReadAsync(count, asyncOptions).ConfigureAwait(true), false, asyncOptions).ConfigureAwait(true);

			return stanzas;
		}

		protected override Task WaitUntilRemoteClosedAsyncCore(AsyncOptions asyncOptions)
		{
			// This bypasses redirect handling and waits on whichever inner stream is current.
			return _stream.Value.WaitUntilRemoteClosedAsync(asyncOptions);
		}

		protected override Task WriteAsyncCore([NotNull] IEnumerable<XStanza> stanzas, AsyncOptions asyncOptions)
		{
			return ExecuteWithRedirectAsync(x => x.WriteAsync(stanzas, asyncOptions), false, asyncOptions);
		}
	}
}
}
