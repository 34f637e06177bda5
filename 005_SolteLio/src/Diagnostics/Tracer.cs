using System;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using PostSharp.Patterns.Contracts;
using UsedImplicitlyAttribute = SolteLio.Annotations.UsedImplicitlyAttribute;

namespace SolteLio.Diagnostics
{
	/// <summary>
	/// Serves as the primary tracing interface.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class Tracer : IShallowCloneable<Tracer>
	{
		#region Global / Ambient State 

		// Initial ambient state.
		private static readonly TracerState DefaultState = new TracerState();

		// These assume a logical thread execution context is the "right" scope for ambient state.
		private static readonly AsyncLocal<TracerState> AsyncLocalAmbientState = new AsyncLocal<TracerState>();

		/// <summary>
		/// This tracer has no sources, so ShouldTrace always returns false for it and nothing is
		/// ever emitted. Its state is still pushed from the ambient state of the flow that runs
		/// type initialization. This works only because DefaultState and AsyncLocalAmbientState are
		/// initialized above it in textual order.
		/// </summary>
		public static readonly Tracer Null = new Tracer(null, Array.Empty<TracerSource>());

		// Per-instance state, derived from the current ambient state.
		private readonly TracerState _state = AmbientState.Push();

		// Program-wide, thread-safe storage.  This is our leakiest leaky abstraction.
		private static readonly ConcurrentDictionary<Type, TracerSource[]> Sources = new ConcurrentDictionary<Type, TracerSource[]>();

		private Tracer(Type type, params TracerSource[] sources)
		{
			Type = type;
			_sources = sources;
		}

		public CausalChain CausalChain
		{
			get => _state.CausalChain;
			// Null is stored as the empty chain, so readers never see a null chain.
			set => _state.CausalChain = value ?? CausalChain.Empty;
		}

		public static CausalChain AmbientCausalChain
		{
			get => AmbientState.CausalChain;
			// This writes the ambient state of the current flow only, creating it from the
			// defaults first if needed.
			set => AmbientState.CausalChain = value ?? CausalChain.Empty;
		}

		public ContextChain ContextChain
		{
			get => _state.ContextChain;
			set => _state.ContextChain = value ?? ContextChain.Empty;
		}

		public static ContextChain AmbientContextChain
		{
			get => AmbientState.ContextChain;
			set => AmbientState.ContextChain = value ?? ContextChain.Empty;
		}

		public static ContextChain DefaultContextChain
		{
			get => DefaultState.ContextChain;
			// This only affects ambient states created after the change, in flows that have not
			// yet touched the ambient state.
			set => DefaultState.ContextChain = value ?? ContextChain.Empty;
		}

		public IFormatProvider FormatProvider
		{
			get => _state.FormatProvider;
			set => _state.FormatProvider = value;
		}

		public static IFormatProvider AmbientFormatProvider
		{
			get => AmbientState.FormatProvider;
			set => AmbientState.FormatProvider = value;
		}

		public static IFormatProvider DefaultFormatProvider
		{
			get => DefaultState.FormatProvider;
			set => DefaultState.FormatProvider = value;
		}

		public Exception Exception
		{
			get => _state.Exception;
			set => _state.Exception = value;
		}

		public Type InstanceType
		{
			// When no InstanceType was set, the getter reports the tracer's Type. CreateEvent
			// reads the raw state instead, so events can carry a null InstanceType.
			get => _state.InstanceType ?? Type;
			set => _state.InstanceType = value;
		}

		public TraceLocation Location
		{
			get => _state.Location;
			set => _state.Location = value;
		}

		public TimeSpan Timestamp
		{
			get => _state.Timestamp;
			set => _state.Timestamp = value;
		}

		public TimePoint TimestampReference
		{
			get => _state.TimestampReference;
			set => _state.TimestampReference = value;
		}

		public static ITimeSource AmbientTimeSource
		{
			get => AmbientState.TimeSource;
			set => AmbientState.TimeSource = value;
		}

		public static ITimeSource DefaultTimeSource
		{
			get => DefaultState.TimeSource;
			set => DefaultState.TimeSource = value;
		}

		public static TimePoint AmbientTimestampReference
		{
			get => AmbientState.TimestampReference;
			set => AmbientState.TimestampReference = value;
		}

		public static TimePoint DefaultTimestampReference
		{
			get => DefaultState.TimestampReference;
			set => DefaultState.TimestampReference = value;
		}

		// Type represents the type "in context" of this tracer
		public Type Type { get; }

		// Ambient state is lazily initialized from the default state on first access
		// in the current execution context.
		private static TracerState AmbientState
		{
			get
			{
				var ambientState = AsyncLocalAmbientState.Value;
				if (ambientState == null)
				{
					// The first access in a flow pushes a copy of DefaultState. Default values are
					// therefore captured at that moment, and later changes to the defaults do not
					// reach an ambient state that already exists in this flow.
					ambientState = DefaultState.Push();
					AmbientState = ambientState;
				}
				return ambientState;
			}
			set => AsyncLocalAmbientState.Value = value;
		}
		
		#endregion

		#region Context / Synchronization Control, Spin Off, and Shut Down 

		// Scope is an RAII that will dispose of back to the ambient context.
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IDisposable CreateAmbientScope()
		{
			PushAmbientState();
			// Each scope must be disposed exactly once and in nesting order. Every dispose pops
			// one level from whatever the ambient state is at that time, not necessarily the state
			// this call pushed.
			return Disposable.Delegate(() => PopAmbientState());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IDisposable SuppressAmbientScope()
		{
			var state = AmbientState;
			// Clearing the value makes the next access lazily rebuild the ambient state from the
			// defaults. Disposing puts back the exact state object captured here, including any
			// changes made to it before suppression.
			AmbientState = null;
			return Disposable.Delegate(() =>
			{
				AmbientState = state;
			});
		}

		/// <summary>
		/// Shallow-clones a defensive, replicant copy of this Tracer that can be accessed from a different thread of execution,
		/// usually one briefly in its lifetime.
		/// </summary>
		/// <returns>The new Tracer object</returns>
		/// <remarks>
		/// This is what you want if you have sequential execution that hops around different, unrelated thread
		/// pools.
		/// 
		/// If you want more than one independent thread of execution to trace on the same Tracer, then
		/// you should be using Scope to RAII state push and pop from the Tracer in TLV, so it doesn't interfere
		/// with the other threads.
		/// </remarks>
		public Tracer ShallowClone()
		{
			// The clone shares the sources array but not the state. Its state is pushed from the
			// ambient state of the calling flow, not copied from this tracer, so values set
			// through this tracer's setters are not carried over.
			return new Tracer(Type, _sources);
		}

		#endregion

		#region Factories

		#region For / Creates statically typed tracers for general use

		/// <summary>
		/// Creates a typed tracer for the type T.  Consumers can also set up framework level logging and tracing.
		///
		/// If you happen to need to go to a different type from where you are, use For(GetType(), ...)
		/// </summary>
		/// <typeparam name="T">The type to initialize the type of the tracer to</typeparam>
		/// <param name="instance">This.  If you have no instance... you don't need an instance.</param>
		/// <param name="memberName">Gets filled in automatically with the current member that called this function.</param>
		/// <param name="filePath">Gets filled in automatically with the path name of the file that called this function.</param>
		/// <param name="lineNumber">Gets filled in automatically with the current line number of the call to this function.</param>
		/// <returns>A tracer corresponding to the type and instance.</returns>
		/// <remarks>
		/// This is mainly for tracers where we know the instance type at compile time.
		/// </remarks>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer For<T>([UsedImplicitly] T instance,
			[CallerMemberName] string memberName = null,
			[CallerFilePath] string filePath = null,
			[CallerLineNumber] int lineNumber = 0)
		{

			var tracer = TracerFor<T>.Create();
			// A non-null instance gives its runtime type, which may be a subclass of T. A null
			// instance falls back to the static type T.
			tracer.InstanceType = instance is null ? typeof(T) : instance.GetType();
			tracer.Location = new TraceLocation(memberName, filePath, lineNumber);
			return tracer;
		}

		/// <summary>
		/// Creates a typed tracer for the type passed to Type.  If you can't set the type
		/// param at compile time, this is what you want to use.  If you can, use the other For
		/// defines.
		/// </summary>
		/// <param name="type">The type to initialize the type of the tracer to.</param>
		/// <param name="memberName">Gets filled in automatically with the current member that called this function.</param>
		/// <param name="filePath">Gets filled in automatically with the path name of the file that called this function.</param>
		/// <param name="lineNumber">Gets filled in automatically with the current line number of the call to this function.</param>
		/// <returns>A tracer corresponding to the type and instance.</returns>
		/// <remarks>
		/// This is mainly for tracers where we know the instance type at runtime but not compile time.
		/// </remarks>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer For([NotNull] Type type, [CallerMemberName] string memberName = null, [CallerFilePath] string filePath = null,
			[CallerLineNumber] int lineNumber = 0)
		{
			var tracer = TracerFor.Create(type);
			tracer.InstanceType = type;
			tracer.Location = new TraceLocation(memberName, filePath, lineNumber);
			return tracer;
		}

		/// <summary>
		/// Creates a typed tracer for the type T.  Consumers can also set up framework level logging and tracing.
		/// </summary>
		/// <typeparam name="T">The type to initialize the type of the tracer to.</typeparam>
		/// <param name="memberName">Gets filled in automatically with the current member that called this function.</param>
		/// <param name="filePath">Gets filled in automatically with the path name of the file that called this function.</param>
		/// <param name="lineNumber">Gets filled in automatically with the current line number of the call to this function.</param>
		/// <returns>A tracer corresponding to the type and instance.</returns>
		/// <remarks>
		/// This overload is for Globally tracking and such.
		/// </remarks>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer For<T>([CallerMemberName] string memberName = null, [CallerFilePath] string filePath = null,
		[CallerLineNumber] int lineNumber = 0)
		{
			var tracer = TracerFor<T>.Create();
			tracer.InstanceType = typeof(T);
			tracer.Location = new TraceLocation(memberName, filePath, lineNumber);
			return tracer;
		}
		#endregion
		#endregion


		#region Global or Ambient State control
		// Push and pop new ambient states on this type, so if you
		// want to isolate your changes because maybe you're entering some local
		// code that is where you want to show up with different timestamps, you
		// can do that.
		#region Scope manipulations
		[Conditional("TRACE")]
		public static void PopAmbientCause()
		{
			var state = AmbientState;
			state.CausalChain = state.CausalChain.Pop();
		}

		[Conditional("TRACE")]
		public static void PopAmbientContext()
		{
			var state = AmbientState;
			state.ContextChain = state.ContextChain.Pop();
		}

		[Conditional("TRACE")]
		public static void PopAmbientSource()
		{
			var state = AmbientState;
			state.SourceChain = state.SourceChain.Pop();
		}

		[Conditional("TRACE")]
		public static void PopAmbientState()
		{
			// Pop returns the state that was pushed from. Calls must pair with PushAmbientState,
			// or the flow ends up sharing an outer state object.
			AmbientState = AmbientState.Pop();
		}

		[Conditional("TRACE")]
		public static void PushAmbientCause(object value)
		{
			var state = AmbientState;
			state.CausalChain = state.CausalChain.Push(value);
		}

		// Adds some context on to the context chain
		[Conditional("TRACE")]
		public static void PushAmbientContext(object value)
		{
			var state = AmbientState;
			state.ContextChain = state.ContextChain.Push(value);
		}

		[Conditional("TRACE")]
		public static void PushAmbientContext(string name, object value)
		{
			var state = AmbientState;
			state.ContextChain = state.ContextChain.Push(name, value);
		}

		[Conditional("TRACE")]
		public static void PushAmbientSource(TracerSource value)
		{
			var state = AmbientState;
			state.SourceChain = state.SourceChain.Push(value);
		}

		// Scopes the tracer by including an addition to the state for things like stop watch
		// timing, etc.
		[Conditional("TRACE")]
		public static void PushAmbientState()
		{
			AmbientState = AmbientState.Push();
		}

		/// <summary>
		/// This is not conditional on TRACE, unlike the ambient variants. It reaches only ambient
		/// states and tracers created later.
		/// </summary>
		public static void PushDefaultContext(object value)
		{
			var state = DefaultState;
			state.ContextChain = state.ContextChain.Push(value);
		}

		#endregion
		#endregion

		#region Tracing controls 
		/// <summary>
		/// Performs a critical trace, which is the top/most severe event and
		/// may result in termination or serious issues while it's running (think
		/// "not trying to tread water, but drowning and swallowing seawater")
		/// </summary>
		/// <param name="message">Message to trace</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Critical(object message)
		{
			if (ShouldTrace(TraceEventType.Critical) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Critical, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Critical(FormattableString message)
		{
			if (ShouldTrace(TraceEventType.Critical) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Critical,  message));
		}

		// Produces a debug message
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("DEBUG")]
		public void Debug(object message)
		{
			// Two filters apply here: the call exists only in DEBUG builds, and Verbose itself is
			// compiled only with TRACE.
			Verbose(message);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("DEBUG")]
		public void Debug(FormattableString message)
		{
			Verbose(message);
		}

		// Error means something that really should be addressed
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Error(object message)
		{
			if (ShouldTrace(TraceEventType.Error) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Error, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Error(FormattableString message)
		{
			if (ShouldTrace(TraceEventType.Error) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Error, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private TimeSpan GetTimestamp()
		{

			// Obtaining the timestamp if specified...
			var timestamp = _state.Timestamp;
			// Timestamp precedence: an explicit Timestamp wins, and TimeSpan.MinValue means "not
			// set". Otherwise it is the time elapsed since TimestampReference; a reference taken
			// 10 s earlier yields 00:00:10. With neither set, the result is TimeSpan.Zero.
			if (timestamp != TimeSpan.MinValue) {
				return timestamp;
			}

			var timestampReference = _state.TimestampReference;
			if (timestampReference != TimePoint.MinValue) {
				return TimePoint.Now - timestampReference;
			}

			return TimeSpan.Zero;
		}

		// Information means stuff people running aren't going to exactly be
		// interested in but are for system developers so they can focus on where the magic happened
		// to make things go kaboom
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Information(object message)
		{
			if (ShouldTrace(TraceEventType.Information) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Information, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Information(FormattableString message)
		{
			if (ShouldTrace(TraceEventType.Information) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Information, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public bool ShouldTrace(TraceEventType eventType)
		{
			
			var sources = _sources;
			// The tracer's own sources are checked first, then the ambient source chain. The first
			// source that accepts the level ends the search. With no sources at all the result is
			// false, so nothing is built or sent.
			foreach (var source in sources) {
				if (source.ShouldTrace(eventType)) {
					return true;
				}
			}

			if (_state.SourceChain.IsEmpty == false) {
				foreach (var source in _state.SourceChain) {
					if (source.ShouldTrace(eventType)) {
						return true;
					}
				}
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Start(object message)
		{
			if (ShouldTrace(TraceEventType.Start) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Start, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Start(FormattableString message)
		{
			if (ShouldTrace(TraceEventType.Start) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Start, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Stop(object message)
		{
			if (ShouldTrace(TraceEventType.Stop) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Stop, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Stop(FormattableString message)
		{
			if (ShouldTrace(TraceEventType.Stop) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Stop, message));
		}

		// Only used when running a test
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TEST")]
		[Conditional("DEBUG")]
		public void Test(object message)
		{
			// This runs under TEST or DEBUG, but still reaches sources only when TRACE is defined,
			// because it goes through Verbose.
			Verbose(message);
		}

		// Only used when running a test
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TEST")]
		[Conditional("DEBUG")]
		public void Test(FormattableString message)
		{
			Verbose(message);
		}

		/// <summary>
		/// Performs a trace
		/// </summary>
		/// <param name="eventType">The trace event the message is associated with</param>
		/// <param name="message">Message to trace</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Trace(TraceEventType eventType, object message)
		{
			if (ShouldTrace(eventType) == false) {
				return;
			}

			TraceCore(CreateEvent(eventType, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Trace(TraceEventType eventType, FormattableString message)
		{
			if (ShouldTrace(eventType) == false) {
				return;
			}

			TraceCore(CreateEvent(eventType, message));
		}

		/// <summary>
	/// Traces an instantiated event, which can allow for overwriting of things.
	/// </summary>
	/// <param name="traceEvent">The event to trace, including final state.</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Trace([NotNull] TraceEvent traceEvent)
		{
			// The event is passed through unchanged, so the tracer's state is not applied. Only
			// its EventType is used for filtering.
			if (ShouldTrace(traceEvent.EventType) == false) {
				return;
			}

			TraceCore(traceEvent);
		}

		private void TraceCore(TraceEvent traceEvent)
		{
			{
				// Every source receives the event, including sources whose ShouldTrace rejected
				// this level. The tracer's own sources are called first, then the ambient chain in
				// its enumeration order.
				var sources = _sources;
				foreach (var source in sources) {
					source.Trace(traceEvent);
				}
			}

			if (_state.SourceChain.IsEmpty == false) {
				foreach (var source in _state.SourceChain) {
					source.Trace(traceEvent);
				}
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Verbose(object message)
		{
			if (ShouldTrace(TraceEventType.Verbose) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Verbose, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Verbose(FormattableString message)
		{
			if (ShouldTrace(TraceEventType.Verbose) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Verbose, message));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Warning(object message)
		{
			if (ShouldTrace(TraceEventType.Warning) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Warning, message));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Conditional("TRACE")]
		public void Warning(FormattableString message)
		{
			if (ShouldTrace(TraceEventType.Warning) == false) {
				return;
			}

			TraceCore(CreateEvent(TraceEventType.Warning, message));
		}
		#endregion

		#region Streams

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private TraceEvent CreateEvent(TraceEventType type, object message)
		{
			// A null time source falls back to TimeSource.Current at event time.
			var ts = _state.TimeSource;
			return new TraceEventBuilder()
			{
				EventType = type,
				Message = message,
				TracerType = Type,
				Location = _state.Location,
				CausalChain = _state.CausalChain,
				ContextChain = _state.ContextChain,
				DateTime = (ts ?? TimeSource.Current).UtcNow.UtcDateTime,
				Timestamp = GetTimestamp(),
				InstanceType = _state.InstanceType,
				Exception = _state.Exception,
				FormatProvider = _state.FormatProvider,
			};
		}
		#endregion

		#region Private Classes 
		// Simplifies the state management on the ambient AsyncLocal value
		[DebuggerStepThrough]
		private sealed class TracerState
		{
			public TracerState()
			{
				Timestamp = TimeSpan.MinValue;
				TimestampReference = TimePoint.MinValue;
				CausalChain = CausalChain.Empty;
				ContextChain = ContextChain.Empty;
				SourceChain = SourceChain.Empty;
			}

			private TracerState(TracerState previous)
			{
				Previous = previous;
				// The copy takes the current values, so changes made to the new state later do not
				// affect the previous one. Previous is kept so Pop can return to it.
				CausalChain = previous.CausalChain;
				ContextChain = previous.ContextChain;
				Exception = previous.Exception;
				FormatProvider = previous.FormatProvider;
				InstanceType = previous.InstanceType;
				Location = previous.Location;
				Timestamp = previous.Timestamp;
				TimestampReference = previous.TimestampReference;
				SourceChain = previous.SourceChain;
				TimeSource = previous.TimeSource;
			}

			public CausalChain CausalChain { get; set; }

			public ContextChain ContextChain { get; set; }

			public Exception Exception { get; set; }

			public IFormatProvider FormatProvider { get; set; }

			public Type InstanceType { get; set; }

			public TraceLocation Location { get; set; }

			private TracerState Previous { get; }
			public SourceChain SourceChain { get; set; }

			public ITimeSource TimeSource { get; set; }
			public TimeSpan Timestamp { get; set; }

			public TimePoint TimestampReference { get; set; }

			public TracerState Pop() 
			{
				return Previous;
			}

			public TracerState Push()
			{
				return new TracerState(this);
			}
		}

		private readonly TracerSource[] _sources;

		// Type-based initializer for types only known at runtime
		[DebuggerStepThrough]
		private static class TracerFor
		{
			public static Tracer Create(Type t)
			{
				// Only the first array for a type is stored, and every later tracer for that type
				// shares that same array instance. The candidate array, and each TracerSource
				// lookup inside it, is still evaluated on every call, even when the cache already
				// holds an entry.
				return new Tracer(t, Sources.GetOrAdd(t, new TracerSource[]
				{
					TracerSource.Global,
					TracerSource.ForAssembly(t),
					TracerSource.ForNamespace(t),
					TracerSource.ForType(t),
				}));
			}
		}

		// Initializes a static Tracer set to a type.
		[DebuggerStepThrough]
		private static class TracerFor<T>
		{
			// We cache the "ambient trace levels" so we don't have to look them up more than once.
			private static readonly TracerSource AssemblySource = TracerSource.ForAssembly<T>();
			private static readonly TracerSource NamespaceSource = TracerSource.ForNamespace<T>();
			private static readonly TracerSource TypeSource = TracerSource.ForType<T>();

			/// <summary>
			/// A fresh array is built per call, but the per-type sources come from the static
			/// fields of TracerFor&lt;T&gt;. Those are resolved once per closed generic type.
			/// </summary>
			public static Tracer Create()
			{
				return new Tracer(typeof(T), new TracerSource[]
				{
					TracerSource.Global,
					AssemblySource,
					NamespaceSource,
					TypeSource
				});
			}
		}
		#endregion
	}

	public static class TracerExtensions
	{
		/// <summary>
		/// Creates a typed tracer for <paramref name="instance"/>, as <see cref="Diagnostics.Tracer.For{T}(T, string, string, int)"/> does.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer Tracer<T>(this T instance,
			[CallerMemberName] string memberName = null,
			[CallerFilePath] string filePath = null,
			[CallerLineNumber] int lineNumber = 0)
		{
			return Diagnostics.Tracer.For(instance, memberName, filePath, lineNumber);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer Here([NotNull] this Tracer tracer,
			[CallerMemberName] string memberName = null,
			[CallerFilePath] string filePath = null,
			[CallerLineNumber] int lineNumber = -1)
		{
			// The same tracer instance is changed and returned, not a copy. Chained calls
			// therefore all act on one state.
			var result = tracer;
			result.Location = new TraceLocation(memberName, filePath, lineNumber);
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer PushCause([NotNull] this Tracer tracer, object value)
		{
			var result = tracer;
			// A null cause is ignored rather than pushed onto the chain.
			if (value != null) {
				result.CausalChain = result.CausalChain.Push(value);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer PushContext([NotNull] this Tracer tracer, object value)
		{
			var result = tracer;
			// A null context value is ignored. The name is not checked here when the value is
			// null.
			if (value != null) {
				result.ContextChain = result.ContextChain.Push(value);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer PushContext([NotNull] this Tracer tracer, [NotEmpty] string name, object value)
		{
			var result = tracer;
			if (value != null) {
				result.ContextChain = result.ContextChain.Push(name, value);
			}
			return result;
		}

		/// <summary>
		/// Decorates the message being traced with an object that has Exception information.
		/// </summary>
		/// <param name="tracer">The Tracer being chained.</param>
		/// <param name="value">The caught exception.</param>
		/// <returns>The Tracer</returns>
		/// <remarks>
		/// This is the most direct way of supplying an exception to a trace for custom chaining, etc.
		/// </remarks>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer With([NotNull] this Tracer tracer, Exception value)
		{
			var result = tracer;
			// A null value clears any exception attached earlier.
			result.Exception = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer With([NotNull] this Tracer tracer, TimePoint value)
		{
			var result = tracer;
			// This only takes effect when no explicit Timestamp is set, because an explicit
			// Timestamp takes precedence in GetTimestamp.
			result.TimestampReference = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer With([NotNull] this Tracer tracer, TimeSpan value)
		{
			var result = tracer;
			// Any value other than TimeSpan.MinValue overrides the timestamp-reference
			// computation.
			result.Timestamp = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer With([NotNull] this Tracer tracer, CausalChain value)
		{
			var result = tracer;
			// A null chain becomes CausalChain.Empty through the property setter.
			result.CausalChain = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer With([NotNull] this Tracer tracer, ContextChain value)
		{
			var result = tracer;
			result.ContextChain = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer With([NotNull] this Tracer tracer, IFormatProvider value)
		{
			var result = tracer;
			result.FormatProvider = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer With([NotNull] this Tracer tracer, TraceLocation value)
		{
			var result = tracer;
			result.Location = value;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer WithCurrentCulture([NotNull] this Tracer tracer)
		{
			var result = tracer;
			// The culture is read once, now, not when the event is formatted.
			result.FormatProvider = CultureInfo.CurrentCulture;
			return result;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static Tracer WithInvariantCulture([NotNull] this Tracer tracer)
		{
			var result = tracer;
			result.FormatProvider = CultureInfo.InvariantCulture;
			return result;
		}
	}
}
