using System;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// The options of the AsyncParallel loops: at most MaxDegreeOfParallelism bodies run at once
    /// (-1: no limit set) on TaskScheduler, until CancellationToken is cancelled.
    /// </summary>
    public sealed class AsyncParallelOptions
    {
        /// <summary>
        /// The cap used when no MaxDegreeOfParallelism is set.
        /// </summary>
        public static readonly int DefaultMaxDegreeOfParallelism = Environment.ProcessorCount;

        private int _maxDegreeOfParallelism = -1;

        public CancellationToken CancellationToken { get; set; }

        public int MaxDegreeOfParallelism
        {
            get => _maxDegreeOfParallelism;
            set
            {
                if (value == 0 || value < -1)
                    throw new ArgumentOutOfRangeException(nameof(MaxDegreeOfParallelism));
                _maxDegreeOfParallelism = value;
            }
        }

        public TaskScheduler TaskScheduler { get; set; }

        public int EffectiveMaxConcurrencyLevel => _maxDegreeOfParallelism;

        public TaskScheduler EffectiveTaskScheduler => TaskScheduler ?? TaskScheduler.Default;
    }
}
