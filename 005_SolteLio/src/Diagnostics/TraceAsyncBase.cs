/*
 * Traces each intercepted call that returns a Task with a Start event on entry and a Stop event
 * that names the final TaskStatus. At compile time it records the declaring type and whether the
 * method is an async state machine, and the nested Serializer keeps these values. At run time
 * OnEntry builds a per-call Tracer and a numbered cause, pushes ambient state, and stores both in
 * MethodExecutionTag. OnException or OnSuccess then reads that tag, writes the Stop event, and
 * pops the ambient state. When a returned task is still running, the Stop event is deferred to a
 * continuation.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Aspects;
using PostSharp.Extensibility;
using PostSharp.Serialization;

namespace SolteLio.Diagnostics
{
    /// <summary>
    /// Provides aspect base method implementation for tracing method execution.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    #region PostSharp Directives
    [Serializer(typeof(TraceAsyncBase.Serializer))]
    #endregion PostSharp Directives
    public abstract class TraceAsyncBase
        : OnMethodBoundaryAspect
    {
        #region Static Members

        #region Fields
        /// <summary>
        /// Static, so a single counter is shared by every aspect instance and every traced call in
        /// the process.
        /// </summary>
        private static readonly InterlockedInt64 CausalIdField = new();
        /// <summary>
        /// Set in CompileTimeInitialize and carried by the serializer. It chooses how OnSuccess
        /// reports completion.
        /// </summary>
        private bool _hasStateMachine;

        /// <summary>
        /// Not serialized. It is created lazily on the first OnEntry from _type and then serves as
        /// the template for each call's clone.
        /// </summary>
        [PNonSerialized]
        private Tracer? _tracer;
        /// <summary>
        /// The declaring type captured at compile time. Tracer.For uses it to make the template
        /// tracer.
        /// </summary>
        private Type? _type;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Each read advances the counter, so every OnEntry gets a fresh id, and reading it twice
        /// uses up two ids.
        /// </summary>
        private static Int64 CausalId
        {
            get
            {
                return CausalIdField.Increment();
            }
        }
        #endregion Properties

        #region Methods
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static FormattableString CreateCause(Int64 causalId, MethodBase method)
        {
            if (method.DeclaringType is null)
            {
                return $"{method.Name}[{causalId}]";
            }
            return $"{method.DeclaringType.Name}.{method.Name}[{causalId}]";
        }
        #endregion Methods

        #endregion Static Members

        #region Compile-Time

        /// <inheritdoc/>
        public override void CompileTimeInitialize(MethodBase method, AspectInfo aspectInfo)
        {
            Validate.Argument.IsNotNull(nameof(method), method);

            _type = method.DeclaringType;
            // True only for methods compiled as async. Only TraceAsyncMachineAttribute accepts
            // those methods.
            _hasStateMachine = method.GetCustomAttribute<AsyncStateMachineAttribute>() is not null;
        }

        #endregion Compile-Time

        #region Runtime

        #region Methods

        /// <summary>
        /// Each call gets its own shallow clone of the lazily built template with InstanceType set,
        /// so the per-call cause and timestamp set in OnEntry go on the clone.
        /// </summary>
        private Tracer CreateTracer(Type instanceType)
        {
            if (_tracer is null)
            {
                _tracer = Tracer.For(_type);
            }

            var tracer = _tracer.ShallowClone();
            tracer.InstanceType = instanceType;

            return tracer;
        }

        /// <inheritdoc/>
        public sealed override void OnEntry(MethodExecutionArgs args)
        {
            Validate.Argument.IsNotNull(nameof(args), args);

            // The instance type passed in is the method's declaring type, not the runtime type of
            // the target object.
            Tracer tracer = CreateTracer(args.Method.DeclaringType!);

            // Get the cause from the method.
            FormattableString cause = CreateCause(CausalId, args.Method);

            // Capture the current timestamp for consistency.
            TimePoint timestamp = TimePoint.Now;

            // Set the tag of the context so it can be used when exiting the method.
            args.MethodExecutionTag = new TracerState(tracer, cause);

            // Each push here is matched by a single PopAmbientState in either OnException or
            // OnSuccess.
            Tracer.PushAmbientState();

            Tracer.PushAmbientCause(cause);
            Tracer.AmbientTimestampReference = timestamp;

            // The per-call tracer gets the same cause and timestamp as the ambient context, so its
            // events line up with ambient ones.
            tracer.PushCause(cause);
            tracer.TimestampReference = timestamp;

            // Checks the level before formatting, so a disabled Start event costs only this check.
            if (tracer.ShouldTrace(TraceEventType.Start))
            {
                tracer.Trace(TraceEventType.Start, $"{cause} started.");
            }
        }

        /// <inheritdoc/>
        public sealed override void OnException(MethodExecutionArgs args)
        {
            Validate.Argument.IsNotNull(nameof(args), args);

            // Relies on OnEntry having stored a TracerState for this call.
            var tracerState = (TracerState)args.MethodExecutionTag;

            if (tracerState.Tracer.ShouldTrace(TraceEventType.Stop))
            {
                // OperationCanceledException and its subclasses, such as TaskCanceledException,
                // are reported as Canceled, and every other exception as Faulted.
                if (args.Exception is OperationCanceledException)
                {
                    tracerState.Tracer.Trace(TraceEventType.Stop, $"{tracerState.Cause} completed with status {TaskStatus.Canceled}.");
                }
                else
                {
                    tracerState.Tracer.Trace(TraceEventType.Stop, $"{tracerState.Cause} completed with status {TaskStatus.Faulted}.");
                }
            }

            // The ambient state is popped even when Stop tracing is disabled.
            Tracer.PopAmbientState();
        }

        /// <inheritdoc/>
        public sealed override void OnSuccess(MethodExecutionArgs args)
        {
            Validate.Argument.IsNotNull(nameof(args), args);

            var tracerState = (TracerState)args.MethodExecutionTag;

            if (tracerState.Tracer.ShouldTrace(TraceEventType.Stop))
            {
                if (_hasStateMachine)
                {
                    // The task hasn't completed yet, but the status is always RanToCompletion
                    tracerState.Tracer.Trace(TraceEventType.Stop, $"{tracerState.Cause} completed with status {TaskStatus.RanToCompletion}.");
                }
                else
                {
                    // CompileTimeValidate only admits methods whose return type is assignable to
                    // Task, so the return value is cast to Task.
                    var task = (Task)args.ReturnValue!;
                    // A task that is already finished is reported right away with its real status:
                    // RanToCompletion, Faulted or Canceled.
                    if (task.IsCompleted)
                    {
                        tracerState.Tracer.Trace(TraceEventType.Stop, $"{tracerState.Cause} completed with status {task.Status}.");
                    }
                    else
                    {
                        // Ambient state is popped below before this continuation runs, so the
                        // continuation uses only the tracer and cause captured in tracerState and
                        // reads the task's final status.
                        task.ContinueWithSynchronously(task1 =>
                        {
                            tracerState.Tracer.Trace(TraceEventType.Stop, $"{tracerState.Cause} completed with status {task.Status}.");
                        });
                    }
                }
            }

            Tracer.PopAmbientState();
        }
        #endregion Methods

        #region Structures
        /// <summary>
        /// Carries the per-call tracer and cause from OnEntry to the exit handlers through
        /// MethodExecutionTag.
        /// </summary>
        private class TracerState
        {
            #region Constructors
            public TracerState(Tracer tracer, Object? cause)
            {
                Tracer = tracer;
                Cause = cause;
            }
            #endregion Constructors

            #region Properties
            public Object? Cause { get; }
            public Tracer Tracer { get; }
            #endregion Properties
        }
        #endregion Structures

        #endregion Runtime

        #region Serialization

        /// <summary>
        ///   Initializes a new instance of the <see cref="TraceAsyncBase"/> class.
        /// </summary>
        protected TraceAsyncBase() { }

        /// <summary>
        ///   Initializes a new instance of the <see cref="TraceAsyncBase"/> class for post-Sharp deserialization.
        /// </summary>
        /// <param name="context">A <see cref="PortableFormatterConstructorContext"/>.</param>
        protected TraceAsyncBase(PortableFormatterConstructorContext context) { }

        /// <summary>
        /// Custom serializer for the <see cref="TraceAsyncBase"/> class.
        /// </summary>
        public new class Serializer
            : ReferenceTypeSerializer
        {
            /// <inheritdoc/>
            public override void SerializeObject(Object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments)
            {
                // Only the two compile-time fields are written. _tracer is rebuilt at run time,
                // and derived serializers add their own fields after calling this.
                var traceBase = (TraceAsyncBase)obj;

                initializationArguments.SetValue(nameof(_hasStateMachine), traceBase._hasStateMachine, typeof(TraceAsyncBase).FullName);
                initializationArguments.SetValue(nameof(_type), traceBase._type, typeof(TraceAsyncBase).FullName);
            }

            /// <inheritdoc/>
            public override void DeserializeFields(Object obj, IArgumentsReader initializationArguments)
            {
                var traceBase = (TraceAsyncBase)obj;

                traceBase._hasStateMachine = initializationArguments.GetValue<bool>(nameof(_hasStateMachine), typeof(TraceAsyncBase).FullName);
                // Keys and scope must match SerializeObject.
                traceBase._type = initializationArguments.GetValue<Type?>(nameof(_type), typeof(TraceAsyncBase).FullName);
            }

            /// <inheritdoc/>
            public override Object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                // The class is abstract, so derived serializers supply CreateInstance and this one
                // throws.
                throw new InvalidOperationException();
            }
        }
        #endregion Serialization
    }
}
