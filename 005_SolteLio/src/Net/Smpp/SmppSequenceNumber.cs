using System.Threading;
using SolteLio.Threading;

namespace SolteLio.Net.Smpp
{
    /// <summary>
    /// Hands out positive sequence numbers, wrapping back to 1 after int.MaxValue.
    /// </summary>
    public sealed class SmppSequenceNumber
    {
        private readonly InterlockedInt32 _counter;

        public SmppSequenceNumber()
        {
            _counter = new InterlockedInt32();
        }

        public SmppSequenceNumber(int initialValue)
        {
            _counter = new InterlockedInt32(initialValue);
        }

        /// <summary>
        /// Never returns zero or a negative value. An increment past int.MaxValue wraps negative,
        /// and that value is retried instead of returned.
        /// </summary>
        public int Next()
        {
            SpinWait spinWait = new SpinWait();

            while (true)
            {
                // Increment the count.
                var count = _counter.Increment();

                // If the count is greater than zero this increment was not 'broken',
                // so we should return it.
                if (count > 0)
                    return count;

                // On overflow we need to break the sequence, usually by resetting it
                // back to 1.
                _counter.CompareExchange(0, count);

                // If there is quite a bit of concurency for the increment it is possible
                // to miss the breaking of the sequence and receive back another 'broken'
                // number, we need to spin to go around again.
                spinWait.SpinOnce();
            }
        }

        public void Reset()
        {
            // After a reset the next value returned is 1.
            _counter.Exchange(0);
        }
    }
}
