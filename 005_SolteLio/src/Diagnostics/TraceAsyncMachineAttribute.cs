/*
 * Limits tracing to methods that return a Task and are compiled as async state machines, the
 * counterpart of TraceAsyncAttribute. Both share the entry and exit logic in TraceAsyncBase.
 * Because CompileTimeInitialize marks these methods as having a state machine, OnSuccess reports
 * them as RanToCompletion without inspecting a task. The nested Serializer adds no fields of its
 * own beyond the base ones.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PostSharp.Aspects;
using PostSharp.Aspects.Dependencies;
using PostSharp.Extensibility;
using PostSharp.Serialization;

namespace SolteLio.Diagnostics
{
    /// <summary>
    /// Provides tracing aspect methods returning a <see cref="Task"/>
    /// that are implemented with state machines.
    /// </summary>
    [MulticastAttributeUsage(
        MulticastTargets.Method,
        AllowMultiple = true,
        TargetMemberAttributes =
            MulticastAttributes.AnyVisibility |
            MulticastAttributes.AnyScope |
            MulticastAttributes.AnyVirtuality |
            MulticastAttributes.UserGenerated)]
    [AttributeUsage(
        AttributeTargets.Assembly |
        AttributeTargets.Class |
        AttributeTargets.Constructor |
        AttributeTargets.Event |
        AttributeTargets.Interface |
        AttributeTargets.Method |
        AttributeTargets.Property |
        AttributeTargets.Struct,
        AllowMultiple = true,
        Inherited = false)]
    [AspectRoleDependency(AspectDependencyAction.Order, AspectDependencyPosition.After, "Validation")]
    [AspectRoleDependency(AspectDependencyAction.Order, AspectDependencyPosition.Before, "DataBinding")]
    #region PostSharp Directives
    [Serializer(typeof(TraceAsyncMachineAttribute.Serializer))]
    #endregion PostSharp Directives
    public sealed class TraceAsyncMachineAttribute
        : TraceAsyncBase
    {
        /// <inheritdoc/>
        public TraceAsyncMachineAttribute()
        {
            // Async applies the boundary advice to the async method's logical execution rather
            // than to the stub that starts the state machine.
            SemanticallyAdvisedMethodKinds = SemanticallyAdvisedMethodKinds.Async;
        }

        /// <inheritdoc/>
        public override bool CompileTimeValidate(MethodBase method)
        {
            Validate.Argument.IsNotNull(nameof(method), method);

            // Constructors have no ReturnType and are rejected.
            if (method is not MethodInfo methodInfo)
            {
                return false;
            }

            // Task, Task<T> and subclasses pass; async void and ValueTask methods are skipped.
            if (!methodInfo.ReturnType.IsAssignableTo(typeof(Task)))
            {
                return false;
            }

            // This requires the state-machine marker, the reverse of TraceAsyncAttribute, so each
            // Task method is accepted by exactly one of the two aspects unless suppressed.
            if (method.GetCustomAttribute<AsyncStateMachineAttribute>() is null)
            {
                return false;
            }

            // Suppression on any enclosing type, up to the outermost one, excludes the method.
            for (Type? type = method.DeclaringType; type is not null; type = type.DeclaringType)
            {
                if (type.GetCustomAttribute<SuppressTracingAttribute>() is not null)
                {
                    return false;
                }
            }

            // Method-level suppression.
            if (method.GetCustomAttribute<SuppressTracingAttribute>() is not null)
            {
                return false;
            }

            return true;
        }

        #region Serialization

        /// <summary>
        ///   Initializes a new instance of the <see cref="TraceAsyncMachineAttribute"/> class during post-sharp deserialization.
        /// </summary>
        /// <param name="context">The current <see cref="PortableFormatterConstructorContext"/>.</param>
        protected TraceAsyncMachineAttribute(PortableFormatterConstructorContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Provides custom serialization for the <see cref="TraceAsyncMachineAttribute"/>.
        /// </summary>
        public new class Serializer
            : TraceAsyncBase.Serializer
        {
            /// <inheritdoc/>
            public override void SerializeObject(Object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments)
            {
                // Writes only the base fields; this type has no state of its own to add.
                base.SerializeObject(obj, constructorArguments, initializationArguments);
                var traceMachineAttribute = (TraceAsyncMachineAttribute)obj;
            }

            /// <inheritdoc/>
            public override void DeserializeFields(Object obj, IArgumentsReader initializationArguments)
            {
                base.DeserializeFields(obj, initializationArguments);
                var traceMachineAttribute = (TraceAsyncMachineAttribute)obj;
            }

            /// <inheritdoc/>
            public override Object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                // Returns a bare instance, and the base DeserializeFields restores
                // _hasStateMachine and _type.
                return new TraceAsyncMachineAttribute(default(PortableFormatterConstructorContext));
            }
        }
        #endregion Serialization
    }
}
