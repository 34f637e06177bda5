/*
 * Subscribes in the static constructor to six diagnostic streams and writes each event as a
 * critical trace entry under the private Source category. Lock and thread-invoke timeouts are
 * treated as possible deadlocks and also crash the app through the crash service that Enable
 * supplies. The other four events are only logged. All subscriptions are collected in one static
 * Disposable.
 */
using System;
using System.Diagnostics;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using SolteLio.Annotations;
using SolteLio.Diagnostics;

namespace SolteLio.Applications.Services
{
    public static class SolteLioDiagnosticsService
    {
        static SolteLioDiagnosticsService()
        {
            Disposable = new Disposable();
            Disposable.Add(
                SolteLioDiagnostics.LockTimedOut.Subscribe(OnLockTimedOut));
            Disposable.Add(
                SolteLioDiagnostics.ThreadInvokeTimedOut.Subscribe(OnThreadInvokeTimedOut));
            Disposable.Add(
                SolteLioDiagnostics.ObjectFinalized.Subscribe(OnObjectFinalized));
            Disposable.Add(
                SolteLioDiagnostics.ObjectNotDisposed.Subscribe(OnObjectNotDisposed));
            Disposable.Add(
                SolteLioDiagnostics.TaskCompletionSourceAwaitAbandoned.Subscribe(OnTaskCompletionSourceAwaitAbandoned));
            Disposable.Add(
                SolteLioDiagnostics.UnobservedFaultable.Subscribe(OnUnobservedFaultable));
        }

        private static ICrashService _crashService;
        private static Disposable Disposable { get; }

        /// <summary>
        /// Call this before any timeout event can arrive. The static constructor subscribes as soon
        /// as the type is first touched, and both timeout handlers call Crash on whatever is stored
        /// in _crashService at that moment.
        /// </summary>
        public static void Enable([NotNull] ICrashService crashService)
        {
            _crashService = crashService;
        }

        private static void OnLockTimedOut((string, object) args)
        {
            // Environment.StackTrace records the stack of the thread running this handler, because
            // the event arguments carry no stack.
            Tracer.For<Source>().Critical($"Possible deadlock detected: lock timed out.\n{Environment.StackTrace}");
            _crashService.Crash();
        }

        private static void OnObjectFinalized((string, object, StackTrace) args)
        {
            // The first tuple item is ignored; the log shows the object's runtime type and the
            // stack trace that comes with the event.
            var (_, @object, accessLogs) = args;
            Tracer.For<Source>().Critical($"An instance of '{@object.GetType().FullName}' has been finalized.\n{accessLogs}");
        }

        private static void OnObjectNotDisposed((string, object, StackTrace) args)
        {
            var (_, @object, accessLogs) = args;
            Tracer.For<Source>().Critical($"An instance of '{@object.GetType().FullName}' was not disposed.\n{accessLogs}");
        }

        private static void OnTaskCompletionSourceAwaitAbandoned((string, StackTrace) args)
        {
            // Item2 is the stack trace that comes with the event.
            Tracer.For<Source>().Critical($"A TaskCompletionSource await has been abandoned.\n{args.Item2}");
        }

        private static void OnThreadInvokeTimedOut((string, Threading.IDispatcher) args)
        {
            Tracer.For<Source>().Critical($"Possible deadlock detected: thread invoke timed out.\n{Environment.StackTrace}");
            _crashService.Crash();
        }

        private static void OnUnobservedFaultable((string, StackTrace) args)
        {
            Tracer.For<Source>().Critical($"A Faultable instance was unobserved.\n{args.Item2}");
        }

        /// <summary>
        /// Serves only as the type argument to Tracer.For, which names the trace source.
        /// </summary>
        [UsedImplicitly]
        private class Source
        {
        }
    }
}
