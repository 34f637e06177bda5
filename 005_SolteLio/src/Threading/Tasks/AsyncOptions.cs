using System;
using System.Threading;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// What an asynchronous operation is given by its caller: the token that cancels it and
    /// whether its continuations resume on the captured context.
    /// </summary>
    public class AsyncOptions
    {
        /// <summary>
        /// Options that never cancel.
        /// </summary>
        public static readonly AsyncOptions None = new AsyncOptions();

        /// <summary>
        /// The options used when the caller gives none; they never cancel either.
        /// </summary>
        public static readonly AsyncOptions Default = None;

        public AsyncOptions()
            : this(CancellationToken.None)
        {
        }

        public AsyncOptions(CancellationToken cancellationToken)
            : this(cancellationToken, true)
        {
        }

        public AsyncOptions(CancellationToken cancellationToken, bool configureAwaitOption)
        {
            CancellationToken = cancellationToken;
            ConfigureAwaitOption = configureAwaitOption;
        }

        public CancellationToken CancellationToken { get; }

        /// <summary>
        /// The value handed to ConfigureAwait by the operation.
        /// </summary>
        public bool ConfigureAwaitOption { get; }

        /// <summary>
        /// Called with the fault of the operation before its callers see it; none by default.
        /// </summary>
        public Action<Exception> FaultFunction { get; init; }

        public bool IsCancellationRequested => CancellationToken.IsCancellationRequested;

        public void ThrowIfCancellationRequested() => CancellationToken.ThrowIfCancellationRequested();

        /// <summary>
        /// The same options with another cancellation token.
        /// </summary>
        public virtual AsyncOptions With(CancellationToken cancellationToken)
            => new AsyncOptions(cancellationToken, ConfigureAwaitOption);

        /// <summary>
        /// The same options reporting progress to <paramref name="progress"/>.
        /// </summary>
        public AsyncOptions<T> With<T>(IProgress<T> progress)
            => new AsyncOptions<T>(CancellationToken, ConfigureAwaitOption, progress);

        /// <summary>
        /// The same options for an operation that reports progress of type <typeparamref name="T"/>;
        /// progress is reported to this instance's progress when it takes <typeparamref name="T"/>.
        /// </summary>
        public AsyncOptions<T> To<T>() => this as AsyncOptions<T> ?? new AsyncOptions<T>(this);

        /// <summary>
        /// Options are passed where only their cancellation token is taken.
        /// </summary>
        public static implicit operator CancellationToken(AsyncOptions asyncOptions) => asyncOptions?.CancellationToken ?? CancellationToken.None;
    }

    /// <summary>
    /// Options of an operation that reports progress of type <typeparamref name="T"/>.
    /// </summary>
    public class AsyncOptions<T> : AsyncOptions
    {
        public AsyncOptions(IProgress<T> progress)
            : this(CancellationToken.None, true, progress)
        {
        }

        public AsyncOptions(AsyncOptions asyncOptions)
            : this(asyncOptions?.CancellationToken ?? CancellationToken.None, asyncOptions?.ConfigureAwaitOption ?? true, null)
        {
        }

        public AsyncOptions(CancellationToken cancellationToken, IProgress<T> progress)
            : this(cancellationToken, true, progress)
        {
        }

        public AsyncOptions(CancellationToken cancellationToken, bool configureAwaitOption, IProgress<T> progress)
            : base(cancellationToken, configureAwaitOption)
        {
            Progress = progress;
        }

        public IProgress<T> Progress { get; }

        /// <summary>
        /// Reports <paramref name="value"/> to the progress, if any.
        /// </summary>
        public void ReportProgress(T value) => Progress?.Report(value);

        public override AsyncOptions With(CancellationToken cancellationToken)
            => new AsyncOptions<T>(cancellationToken, ConfigureAwaitOption, Progress);
    }
}
