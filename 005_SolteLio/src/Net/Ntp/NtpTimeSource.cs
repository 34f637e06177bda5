/*
 * Serves UtcNow from the latest synchronized time pushed by an observable, using the local clock
 * until the first value arrives.
 */
using System;
using SolteLio.Threading;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    public sealed class NtpTimeSource : DisposableObject, ITimeSource
    {
        private readonly InterlockedReference<NtpSynchronizedTime> _time;

        public NtpTimeSource([NotNull] IObservable<NtpSynchronizedTime> packetSource)
        {
            _time = new InterlockedReference<NtpSynchronizedTime>(NtpSynchronizedTime.UtcNow);

            // Each pushed value atomically replaces the previous one.
            Disposable.Add(packetSource.Subscribe(time => _time.Exchange(time)));
        }

        public DateTimeOffset UtcNow => _time.Value.CurrentTime;
    }
}
