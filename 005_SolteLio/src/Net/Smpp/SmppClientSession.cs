/*
 * Runs the client side of an SMPP session over a SmppClientChannel, configured by the settings
 * object that AsSealed returns. Binding opens the channel, sends one bind request and reads one
 * reply straight from the channel. After that, QueryAsync and SendAsync hand packets to the base
 * class through Enqueue and wait on a completion source. Incoming requests are answered by the
 * settings' PacketProcessor, and disposing the session disposes its channel too.
 */
using SolteLio.ComponentModel;
using SolteLio.Net.Smpp.Commands;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Net.Smpp;

/// <summary>
///   An SMPP client session.
/// </summary>
public class SmppClientSession : SmppSession, ISmppQueryable
{
  /// <summary>
  ///   Initializes a new instance of the <see cref="SmppClientSession"/> class.
  /// </summary>
  /// <param name="channel">
  ///   The SMPP channel to use for the session.
  /// </param>
  /// <param name="settings">
  ///   The settings used to configure the session.
  /// </param>
  public SmppClientSession([NotNull] SmppClientChannel channel, [NotNull] SmppClientSessionSettings settings)
    : base(settings)
  {
    // The session keeps what AsSealed returns, not the argument itself.
    _settings = settings.AsSealed();
    _channel = channel;

    Faultable.TryFaultWith(channel);
  }

  /// <inheritdoc/>
  protected override void OnDisposing()
  {
    // The empty using block disposes the channel before the base class runs its own disposal
    // steps.
    using (_channel)
    {
    }

    base.OnDisposing();
  }

  protected override SmppChannel Channel => _channel;

  /// <inheritdoc/>
  protected override async Task BindAsyncCore(AsyncOptions asyncOptions)
  {
    // The channel must be open before the bind request is sent; the reply is read directly from
    // the channel, not through the queue used by QueryAsync.
    await _channel.OpenAsync(asyncOptions);

    var request = new SmppBindRequest(
      _settings.BindMode,
      _settings.ClientId,
      _settings.Password,
      _settings.SourceAddressInfo);

    await _channel.SendAsync(request.ToPacket(), asyncOptions);

    var response = await _channel.ReceiveAsync(asyncOptions);

    if (response.CommandStatus != SmppCommandStatus.Success)
    {
      throw new SmppCommandException(response.CommandStatus);
    }
  }

  /// <inheritdoc/>
  public async Task<SmppPacket> QueryAsync(
    [NotNull] SmppPacket request,
    AsyncOptions asyncOptions)
  {
    ThrowIfNotBound();
    ThrowIfDisposed();
    ThrowIfFaulted();

    SmppPacket response;

    // The awaited result is the packet set on this source; a non-Success status becomes
    // SmppCommandException, so callers get back only successful responses.
    var completionSource = new TaskCompletionSource<SmppPacket>();

    Enqueue(request, completionSource);

    response = await Disposable.WaitAsync(this, completionSource.Task);

    if (response.CommandStatus != SmppCommandStatus.Success)
    {
      throw new SmppCommandException(response.CommandStatus);
    }

    return response;
  }

  /// <inheritdoc/>
  protected override Task RemoteUnbindAsyncCore(AsyncOptions asyncOptions)
    => Task.CompletedTask;

  /// <inheritdoc/>
  protected override Task RespondAsyncCore(
    [NotNull] SmppQuery query,
    AsyncOptions asyncOptions)
  {
    return _settings.PacketProcessor.RespondAsync(this, query, asyncOptions);
  }

  /// <inheritdoc/>
  public async Task SendAsync(
    [NotNull] SmppPacket packet,
    AsyncOptions asyncOptions)
  {
    ThrowIfNotBound();
    ThrowIfDisposed();
    ThrowIfFaulted();

    // Unlike QueryAsync, no response status is checked here.
    var tcs = new TaskCompletionSource();

    Enqueue(packet, tcs);

    await Disposable.WaitAsync(this, tcs);
  }

  /// <inheritdoc/>
  protected override async Task UnbindAsyncCore(AsyncOptions asyncOptions)
  {
    var request = new SmppUnbindRequest();

    // Going through QueryAsync means a non-Success unbind reply throws, and the bound, disposed
    // and faulted checks apply as well.
    await QueryAsync(request.ToPacket(), asyncOptions);
  }

  private readonly SmppClientChannel _channel;
  private readonly SmppClientSessionSettings _settings;
}
