using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;

namespace SolteLio.Diagnostics
{
	/// <summary>
	/// A named source of trace events (the global one, or one per assembly, namespace or type) and
	/// the listeners its events go to. A source traces only the levels it is set to, and only while
	/// it has listeners.
	/// </summary>
	public sealed class TracerSource
	{
		#region Static Members

		private static readonly ConcurrentDictionary<string, TracerSource> SourcesByName = new ConcurrentDictionary<string, TracerSource>(StringComparer.Ordinal);

		/// <summary>
		/// The source every tracer writes to.
		/// </summary>
		public static readonly TracerSource Global = new TracerSource("Global");

		public static TracerSource ForName(string name) => SourcesByName.GetOrAdd(name, x => new TracerSource(x));

		public static TracerSource ForAssembly(Type type) => ForName(type.Assembly.GetName().Name ?? string.Empty);

		public static TracerSource ForAssembly<T>() => ForAssembly(typeof(T));

		public static TracerSource ForNamespace(Type type) => ForName(type.Namespace ?? string.Empty);

		public static TracerSource ForNamespace<T>() => ForNamespace(typeof(T));

		public static TracerSource ForType(Type type) => ForName(type.FullName ?? type.Name);

		public static TracerSource ForType<T>() => ForType(typeof(T));

		#endregion Static Members

		private ImmutableArray<ITracerListener> _listeners = ImmutableArray<ITracerListener>.Empty;

		private TracerSource(string name)
		{
			Name = name;
		}

		public string Name { get; }

		/// <summary>
		/// The levels traced; all of them unless set otherwise.
		/// </summary>
		public TracerLevels Levels { get; set; } = TracerLevels.All;

		public void AddListener(ITracerListener listener)
		{
			Validate.Argument.IsNotNull(nameof(listener), listener);

			ImmutableInterlocked.Update(ref _listeners, x => x.Add(listener));
		}

		public void RemoveListener(ITracerListener listener)
		{
			ImmutableInterlocked.Update(ref _listeners, x => x.Remove(listener));
		}

		public bool ShouldTrace(TraceEventType eventType)
		{
			// The level values are masks of the event types they let through, e.g. Warning (7)
			// lets Critical (1), Error (2) and Warning (4) through.
			return _listeners.Length > 0 && ((int)Levels & (int)eventType) != 0;
		}

		public void Trace(TraceEvent traceEvent)
		{
			if (!ShouldTrace(traceEvent.EventType))
				return;

			foreach (var listener in _listeners)
				listener.Trace(Name, traceEvent);
		}

		public override string ToString() => Name;
	}
}
