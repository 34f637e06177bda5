using SolteLio.Diagnostics;
using SolteLio.Net.Smpp.Commands;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Net.Smpp;

/// <summary>
///   Base of an SMPP session over a channel: numbers and queues outgoing packets, matches
///   responses to their requests, answers enquire_link and unbind from the peer, hands other
///   incoming requests to <see cref="RespondAsyncCore"/>, and keeps the link alive.
/// </summary>
/// <remarks>
///   A failure of any of the background loops faults the session; pending requests then fail
///   with that fault.
/// </remarks>
public abstract class SmppSession : FaultableDisposableObject
{
  /// <summary>
  ///   Initializes a new instance of the <see cref="SmppSession"/> class.
  /// </summary>
  protected SmppSession([NotNull] SmppSessionSettings settings)
  {
    _settings = settings;
    _rateLimiter = new SmppRateLimiter(settings.MaxSendsPerSecond);
    _incomingRequests = new SemaphoreSlim(settings.MaxConcurrentIncomingRequests);

    // A fault ends every wait on a response that will now never come.
    OnFaulted(ex =>
    {
      _isBound = false;
      foreach (var sequenceNumber in _pending.Keys)
      {
        if (_pending.TryRemove(sequenceNumber, out var pending))
        {
          pending.TrySetException(ex);
        }
      }
    });
  }

  /// <summary>
  ///   Gets the channel the session runs over.
  /// </summary>
  protected abstract SmppChannel Channel { get; }

  /// <summary>
  ///   Gets a value indicating whether the session is bound and not faulted.
  /// </summary>
  public bool IsBound => _isBound && !IsFaulted;

  /// <inheritdoc/>
  protected override void OnDisposing()
  {
    _isBound = false;
    _sendSignal.Release();

    base.OnDisposing();
  }

  /// <summary>
  ///   Binds the session, then starts receiving, sending and keeping the link alive.
  /// </summary>
  public async Task BindAsync(AsyncOptions asyncOptions)
  {
    ThrowIfDisposed();
    ThrowIfFaulted();

    if (_isBound)
    {
      throw new InvalidOperationException("SmppSession is already bound.");
    }

    await BindAsyncCore(asyncOptions);

    _isBound = true;

    // The loops stop when the session is disposed.
    var loopOptions = new AsyncOptions(Disposable.CancellationToken);
    Run(ReceiveLoopAsync(loopOptions));
    Run(SendLoopAsync(loopOptions));
    Run(EnquireLinkLoopAsync(loopOptions));
  }

  /// <summary>
  ///   Unbinds the session; it is no longer bound afterwards even if the unbind fails.
  /// </summary>
  public async Task UnbindAsync(AsyncOptions asyncOptions)
  {
    ThrowIfNotBound();

    try
    {
      await UnbindAsyncCore(asyncOptions);
    }
    finally
    {
      _isBound = false;
    }
  }

  protected abstract Task BindAsyncCore(AsyncOptions asyncOptions);

  /// <summary>
  ///   Called after the peer asked to unbind and the response went out.
  /// </summary>
  protected abstract Task RemoteUnbindAsyncCore(AsyncOptions asyncOptions);

  /// <summary>
  ///   Answers a request from the peer through <see cref="SmppQuery.SetResponse(SmppCommandStatus)"/>.
  /// </summary>
  protected abstract Task RespondAsyncCore([NotNull] SmppQuery query, AsyncOptions asyncOptions);

  protected abstract Task UnbindAsyncCore(AsyncOptions asyncOptions);

  /// <summary>
  ///   Queues a request; the completion source gets the response with the same sequence number.
  /// </summary>
  protected void Enqueue([NotNull] SmppPacket request, [NotNull] TaskCompletionSource<SmppPacket> completionSource)
  {
    var packet = request.WithSequenceNumber(_sequenceNumber.Next());
    _pending[packet.SequenceNumber] = completionSource;
    Enqueue(packet, () => { }, ex =>
    {
      _pending.TryRemove(packet.SequenceNumber, out _);
      completionSource.TrySetException(ex);
    });
  }

  /// <summary>
  ///   Queues a packet that expects no response; the completion source completes once it is sent.
  /// </summary>
  protected void Enqueue([NotNull] SmppPacket packet, [NotNull] TaskCompletionSource completionSource)
  {
    // Responses keep the sequence number of their request; anything else gets a new one.
    var numbered = packet.HasSequenceNumber ? packet : packet.WithSequenceNumber(_sequenceNumber.Next());
    Enqueue(numbered, () => completionSource.TrySetResult(), ex => completionSource.TrySetException(ex));
  }

  protected void ThrowIfNotBound()
  {
    if (!_isBound)
    {
      throw new SmppInvalidSessionException("SmppSession is not bound.");
    }
  }

  private void Enqueue(SmppPacket packet, Action sent, Action<Exception> failed)
  {
    _sendQueue.Enqueue(new Outgoing(packet, sent, failed));
    _sendSignal.Release();
  }

  private void Run(Task loop)
  {
    // A loop that ends by disposal is not a fault; any other end is.
    loop.ContinueWith(
      x =>
      {
        if (x.IsFaulted && !Disposable.IsDisposed)
        {
          Faultable.TryFault(x.Exception.GetBaseException());
        }
      },
      TaskScheduler.Default);
  }

  private async Task EnquireLinkLoopAsync(AsyncOptions asyncOptions)
  {
    while (true)
    {
      await Task.Delay(_settings.EnquireLinkDelay, asyncOptions.CancellationToken);

      var completionSource = new TaskCompletionSource<SmppPacket>();
      Enqueue(new SmppEnquireLinkRequest().ToPacket(), completionSource);

      // A peer that stays silent for the response timeout is taken as gone.
      var response = completionSource.Task;
      if (await Task.WhenAny(response, Task.Delay(_settings.EnquireLinkResponseTimeout, asyncOptions.CancellationToken)) != response)
      {
        asyncOptions.ThrowIfCancellationRequested();
        throw new TimeoutException("SMPP enquire link response timed out.");
      }

      await response;
    }
  }

  private async Task ReceiveLoopAsync(AsyncOptions asyncOptions)
  {
    while (true)
    {
      var packets = await Channel.ReceiveAsync(_settings.MaxPacketsPerReceive, asyncOptions);

      foreach (var packet in packets)
      {
        if (packet.IsResponse || packet.CommandId == SmppCommandId.GenericAcknowledge)
        {
          // A response nobody waits for any more is dropped.
          if (_pending.TryRemove(packet.SequenceNumber, out var pending))
          {
            pending.TrySetResult(packet);
          }
        }
        else if (packet.CommandId == SmppCommandId.EnquireLinkRequest)
        {
          Enqueue(packet.ToResponse(SmppCommandStatus.Success).WithSequenceNumber(packet.SequenceNumber), () => { }, _ => { });
        }
        else if (packet.CommandId == SmppCommandId.UnbindRequest)
        {
          var sent = new TaskCompletionSource<bool>();
          Enqueue(packet.ToResponse(SmppCommandStatus.Success).WithSequenceNumber(packet.SequenceNumber), () => sent.TrySetResult(true), ex => sent.TrySetException(ex));
          await sent.Task;
          _isBound = false;
          await RemoteUnbindAsyncCore(asyncOptions);
          throw new SmppInvalidSessionException("SMPP session was unbound by the peer.");
        }
        else if (packet.IsRequest)
        {
          Receive(packet, asyncOptions);
        }
      }
    }
  }

  private void Receive(SmppPacket request, AsyncOptions asyncOptions)
  {
    // Requests beyond the queue limit are turned away at once instead of waiting.
    if (Interlocked.Increment(ref _queuedIncomingRequests) > _settings.MaxQueuedIncomingRequests)
    {
      Interlocked.Decrement(ref _queuedIncomingRequests);
      Enqueue(request.ToResponse(SmppCommandStatus.MessageQueueFull).WithSequenceNumber(request.SequenceNumber), () => { }, _ => { });
      return;
    }

    Run(RespondAsync(request, asyncOptions));
  }

  private async Task RespondAsync(SmppPacket request, AsyncOptions asyncOptions)
  {
    await _incomingRequests.WaitAsync(asyncOptions.CancellationToken);
    try
    {
      var responded = false;
      var query = new SmppQuery(request, response =>
      {
        responded = true;
        SendResponse(request, response);
      });

      await RespondAsyncCore(query, asyncOptions);

      // A response set without going through the query's callback (a generic one) is sent here.
      if (query.HasResponse && !responded)
      {
        SendResponse(request, query.Response);
      }
    }
    finally
    {
      _incomingRequests.Release();
      Interlocked.Decrement(ref _queuedIncomingRequests);
    }
  }

  private void SendResponse(SmppPacket request, SmppPacket response)
  {
    var numbered = response.HasSequenceNumber ? response : response.WithSequenceNumber(request.SequenceNumber);
    Enqueue(numbered, () => { }, ex => Faultable.TryFault(ex));
  }

  private async Task SendLoopAsync(AsyncOptions asyncOptions)
  {
    var batch = new List<Outgoing>(_settings.MaxPacketsPerSend);
    while (true)
    {
      await _sendSignal.WaitAsync(asyncOptions.CancellationToken);
      asyncOptions.ThrowIfCancellationRequested();

      // One packet is already signalled; more that are waiting go out in the same write.
      batch.Clear();
      while (batch.Count < _settings.MaxPacketsPerSend && _sendQueue.TryDequeue(out var outgoing))
      {
        if (batch.Count > 0)
        {
          await _sendSignal.WaitAsync(asyncOptions.CancellationToken);
        }

        // Sends are spaced to stay within MaxSendsPerSecond.
        while (!_rateLimiter.TryTake(1))
        {
          await Task.Delay(SendRetryDelay, asyncOptions.CancellationToken);
        }

        batch.Add(outgoing);
      }

      if (batch.Count == 0)
      {
        continue;
      }

      try
      {
        await Channel.SendAsync(batch.ConvertAll(x => x.Packet), asyncOptions);
      }
      catch (Exception ex)
      {
        batch.ForEach(x => x.Failed(ex));
        throw;
      }

      batch.ForEach(x => x.Sent());
    }
  }

  private sealed class Outgoing
  {
    public Outgoing(SmppPacket packet, Action sent, Action<Exception> failed)
    {
      Packet = packet;
      Sent = sent;
      Failed = failed;
    }

    public SmppPacket Packet { get; }
    public Action Sent { get; }
    public Action<Exception> Failed { get; }
  }

  private static readonly TimeSpan SendRetryDelay = TimeSpan.FromMilliseconds(10);

  private readonly SemaphoreSlim _incomingRequests;
  private readonly ConcurrentDictionary<int, TaskCompletionSource<SmppPacket>> _pending = new ConcurrentDictionary<int, TaskCompletionSource<SmppPacket>>();
  private readonly SmppRateLimiter _rateLimiter;
  private readonly SemaphoreSlim _sendSignal = new SemaphoreSlim(0);
  private readonly ConcurrentQueue<Outgoing> _sendQueue = new ConcurrentQueue<Outgoing>();
  private readonly SmppSequenceNumber _sequenceNumber = new SmppSequenceNumber();
  private readonly SmppSessionSettings _settings;
  private volatile bool _isBound;
  private int _queuedIncomingRequests;
}
