using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using SolteLio.Diagnostics;

namespace SolteLio;

/// <summary>
/// Holds the fault of an object: the first fault sticks, and every action registered with
/// OnFaulted runs once with it, at once if the fault is already there. A faultable can also fault
/// with another faultable (TryFaultWith), so a fault of a part becomes the fault of the whole.
/// </summary>
public sealed class Faultable : IFaultable
{
    /// <summary>
    /// A faultable that never faults.
    /// </summary>
    public static readonly Faultable Never = new Faultable(false);

    private readonly object _syncRoot = new object();
    private readonly bool _canFault;
    private readonly string _context;
    private readonly StackTrace _stackTrace;
    private List<Action<AggregateException>> _actions = new List<Action<AggregateException>>();
    private AggregateException _exception;
    private bool _isObserved;

    public Faultable()
        : this(true)
    {
    }

    private Faultable(bool canFault)
    {
        _canFault = canFault;

        // A fault nobody registered for is reported when the faultable is collected, with the
        // stack of its creation.
        if (canFault && SolteLioDiagnostics.EnableUnobservedFaultableTracking)
        {
            _context = SolteLioDiagnostics.Context;
            _stackTrace = new StackTrace(1, false);
        }
        else
        {
            GC.SuppressFinalize(this);
        }
    }

    ~Faultable()
    {
        if (_exception != null && !_isObserved)
            SolteLioDiagnostics.OnUnobservedFaultable(_context, _stackTrace);
    }

    public bool IsFaulted => Volatile.Read(ref _exception) != null;

    /// <summary>
    /// The fault, or null.
    /// </summary>
    public AggregateException Exception => Volatile.Read(ref _exception);

    public void OnFaulted([NotNull] Action<AggregateException> action)
    {
        Validate.Argument.IsNotNull(nameof(action), action);

        AggregateException exception;
        lock (_syncRoot)
        {
            _isObserved = true;
            exception = _exception;
            if (exception == null)
            {
                _actions.Add(action);
                return;
            }
        }

        action(exception);
    }

    /// <summary>
    /// Waits for <paramref name="task"/>; when this faults first, throws the fault for
    /// <paramref name="value"/> instead.
    /// </summary>
    public async Task WaitAsync([NotNull] object value, [NotNull] Task task)
    {
        var faulted = new System.Threading.Tasks.TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        Action<AggregateException> action = _ => faulted.TrySetResult();
        OnFaulted(action);
        try
        {
            if (await Task.WhenAny(task, faulted.Task).ConfigureAwait(false) != task)
                ThrowIfFaulted(value);
        }
        finally
        {
            lock (_syncRoot)
                _actions?.Remove(action);
        }

        await task.ConfigureAwait(false);
    }

    public void ThrowIfFaulted(object owner)
    {
        var exception = Exception;
        if (exception != null)
            throw new ObjectFaultedException(owner?.GetType().Name ?? nameof(Faultable), "Cannot access a faulted object.", exception);
    }

    /// <summary>
    /// Faults with <paramref name="exception"/> unless already faulted; returns true if this call faulted it.
    /// </summary>
    public bool TryFault([NotNull] Exception exception)
    {
        Validate.Argument.IsNotNull(nameof(exception), exception);

        return TryFault(exception as AggregateException ?? new AggregateException(exception));
    }

    public bool TryFault([NotNull] IEnumerable<Exception> exceptions)
    {
        Validate.Argument.IsNotNull(nameof(exceptions), exceptions);

        return TryFault(new AggregateException(exceptions));
    }

    /// <summary>
    /// Faults with <paramref name="exception"/> unless <paramref name="handler"/> handles it (returns true).
    /// </summary>
    public bool TryFault([NotNull] Exception exception, [NotNull] Func<Exception, bool> handler)
    {
        Validate.Argument.IsNotNull(nameof(handler), handler);

        if (handler(exception))
            return false;

        return TryFault(exception);
    }

    /// <summary>
    /// Faults when <paramref name="faultable"/> faults, with its fault.
    /// </summary>
    public void TryFaultWith([NotNull] IFaultable faultable)
    {
        Validate.Argument.IsNotNull(nameof(faultable), faultable);

        faultable.OnFaulted(x => TryFault(x));
    }

    /// <summary>
    /// Faults when <paramref name="source"/> faults, if it is faultable; a plain stream has no
    /// fault to follow.
    /// </summary>
    public void TryFaultWith([NotNull] object source)
    {
        Validate.Argument.IsNotNull(nameof(source), source);

        if (source is IFaultable faultable)
            TryFaultWith(faultable);
    }

    private bool TryFault(AggregateException exception)
    {
        if (!_canFault)
            return false;

        List<Action<AggregateException>> actions;
        lock (_syncRoot)
        {
            if (_exception != null)
                return false;

            _exception = exception;
            actions = _actions;
            _actions = null;
        }

        foreach (var action in actions)
        {
            action(exception);
        }

        return true;
    }
}
