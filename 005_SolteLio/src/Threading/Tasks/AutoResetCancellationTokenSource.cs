/*
 * Cancellation source that swaps in a new inner CancellationTokenSource on each Cancel. Tokens
 * taken earlier get cancelled, while Token read afterwards gives a fresh token that is not
 * cancelled.
 */
using System;
using System.Threading;

namespace SolteLio.Threading.Tasks;

public sealed class AutoResetCancellationTokenSource : DisposableObject
{
    protected override void OnDisposing()
    {
        // The using block has an empty body, so it only disposes the current inner source.
        using (_cancellationSource.Value)
        {
        }
        
        base.OnDisposing();
    }
    
    public CancellationToken Token
    {
        get
        {
            try
            {
                return _cancellationSource.Value.Token;
            }
            catch (ObjectDisposedException)
            {
                // Once the inner source is disposed, an already-cancelled token is returned
                // instead of throwing.
                return new CancellationToken(true);
            }
        }
    }

    public void Cancel()
    {
        Cancel(false);
    }
    
    public void Cancel(bool throwOnFirstException)
    {
        ThrowIfDisposed();
        
        var cancellationSource = new CancellationTokenSource();
        var prevCancellationSource = (CancellationTokenSource)_cancellationSource;
        
        // Among concurrent Cancel calls, only the one whose swap succeeds cancels and disposes the
        // old source. The others dispose the replacement they did not get to install.
        var lastCancellationSource = _cancellationSource.CompareExchange(cancellationSource, prevCancellationSource);

        if (ReferenceEquals(prevCancellationSource, lastCancellationSource))
        {
            using (prevCancellationSource)
            {
                prevCancellationSource.Cancel(throwOnFirstException);
            }
        }
        else
        {
            cancellationSource.Dispose();
        }
    }

    private readonly InterlockedReference<CancellationTokenSource> _cancellationSource = Guard.New(() => new CancellationTokenSource()).Get(x => new InterlockedReference<CancellationTokenSource>(x));
}
