using SolteLio.Diagnostics;
using SolteLio.Telephony;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.ComponentModel;
using PostSharp.Patterns.Collections;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using System;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents a telephony service.
  /// </summary>
  [CancelAsync]
  public abstract class TelephonyService : Service, ITelephonyService
  {
    private readonly InterlockedTask _callTask = new InterlockedTask();
    private readonly AutoResetCancellationTokenSource _cancellationTokenSource = new AutoResetCancellationTokenSource();
    private CallState _state;

    #region Methods

    /// <summary>
    /// Calls the given number, holds the state in the service.
    /// </summary>
    /// <param name="number">The number to call.</param>
    public async void CallNumber([NotEmpty]string number)
    {
      // Cancels any call in progress so the new call replaces it rather than running alongside it.
      _cancellationTokenSource.Cancel();

      // Waits for the previous call to settle, ignoring its faults, before the next one is set up.
      if (_callTask.TryGet(out var task))
        await task.IgnoreFaultedAsync();

      await _callTask.GetOrSet(async () =>
      {
        State = CallState.Dialing;
        // Progress reports from the provider drive State while the call runs.
        void onProgressChanged(CallProgressInfo info) => State = info.State;

        try
        {
          await Provider.CallNumberAsync(number, new AsyncOptions<CallProgressInfo>(
            progress: new DelegateProgress<CallProgressInfo>(onProgressChanged),
            cancellationToken: _cancellationTokenSource.Token));

          // Idle is set after a normal finish or a failure, but not after cancellation, because a
          // cancelled call is being replaced by a newer one that sets its own state.
          State = CallState.Idle;
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception x)
        {
          Tracer.For(this).With(x).Error($"Failed to call '{number}'.");
          State = CallState.Idle;
        }
      }, true, true, true);
    }

    /// <summary>
    /// Gets whether a number can be called.
    /// </summary>
    /// <param name="number">The number to call.</param>
    public bool CanCallNumber(string number)
    {
      // Null or empty numbers are rejected here without consulting the provider.
      if (string.IsNullOrEmpty(number))
        return false;

      return Provider.CanCallNumber(number);
    }

    /// <summary>
    /// Gets whether a number is valid.
    /// </summary>
    /// <param name="number">The number to check.</param>
    public bool IsValidNumber(string number)
    {
      // Null or empty numbers are rejected here without consulting the provider.
      if (string.IsNullOrEmpty(number))
        return false;

      return Provider.IsValidNumber(number);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the telephony provider.
    /// </summary>
    public abstract ITelephonyProvider Provider { get; }

    /// <summary>
    /// Gets the state of the call.
    /// </summary>
    public CallState State
    {
      get { return Get(ref _state); }
      private set { Set(ref _state, value); }
    }

    #endregion
  }
}
