/*
 * Limits tracing to methods that return a Task but are not compiled as async state machines, so
 * the timing wraps the method call itself. CompileTimeValidate decides at build time which methods
 * get the aspect. The nested Serializer adds Category to the fields that TraceAsyncBase.Serializer
 * writes and reads. The runtime entry and exit work is all inherited from TraceAsyncBase.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Aspects;
using PostSharp.Aspects.Dependencies;
using PostSharp.Extensibility;
using PostSharp.Serialization;

namespace SolteLio.Diagnostics
{
    /// <summary>
    /// Provides tracing aspect methods returning a <see cref="Task"/>
    /// that are not implemented with state machines.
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
    [AspectTypeDependency(AspectDependencyAction.Order, AspectDependencyPosition.After, typeof(TaskExceptionAttribute))]
    [AspectRoleDependency(AspectDependencyAction.Order, AspectDependencyPosition.After, "Validation")]
    [AspectRoleDependency(AspectDependencyAction.Order, AspectDependencyPosition.Before, "DataBinding")]
    #region PostSharp Directives
    [Serializer(typeof(TraceAsyncAttribute.Serializer))]
    #endregion PostSharp Directives
    public sealed class TraceAsyncAttribute
        : TraceAsyncBase
    {
        /// <summary>
        /// Chains to the parameterless constructor, so an instance built this way gets the same
        /// advised method kinds.
        /// </summary>
        public TraceAsyncAttribute(bool value)
            : this()
        {
        }

        /// <inheritdoc/>
        public TraceAsyncAttribute()
        {
            // None applies the boundary advice to the compiled method as it stands, so OnSuccess
            // receives the Task that the method returns, which may still be running.
            SemanticallyAdvisedMethodKinds = SemanticallyAdvisedMethodKinds.None;
        }

        /// <summary>
        /// The category the traced calls are written under.
        /// </summary>
        public string Category { get; set; }

        /// <inheritdoc/>
        public override bool CompileTimeValidate(MethodBase method)
        {
            Validate.Argument.IsNotNull(nameof(method), method);

            // Constructors are rejected because only a MethodInfo carries a ReturnType.
            if (method is not MethodInfo methodInfo)
            {
                return false;
            }

            // Task, Task<T> and any Task subclass pass; void, ValueTask and other return types are
            // skipped.
            if (!methodInfo.ReturnType.IsAssignableTo(typeof(Task)))
            {
                return false;
            }

            // State-machine methods go to TraceAsyncMachineAttribute, which requires this
            // attribute, so the two aspects never both accept one method.
            if (method.GetCustomAttribute<AsyncStateMachineAttribute>() is not null)
            {
                return false;
            }

            // Walks outward through enclosing types. For example, for a method in Outer.Inner, the
            // loop checks Inner and then Outer, and stops when DeclaringType is null.
            for (Type? type = method.DeclaringType; type is not null; type = type.DeclaringType)
            {
                if (type.GetCustomAttribute<SuppressTracingAttribute>() is not null)
                {
                    return false;
                }
            }

            // Suppression can also be set on the method itself.
            if (method.GetCustomAttribute<SuppressTracingAttribute>() is not null)
            {
                return false;
            }

            return true;
        }

        #region Serialization

        /// <summary>
        ///   Initializes a new instance of the <see cref="TraceAsyncAttribute"/> class during post-sharp deserialization.
        /// </summary>
        /// <param name="context">The current <see cref="PortableFormatterConstructorContext"/>.</param>
        protected TraceAsyncAttribute(PortableFormatterConstructorContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Provides custom serialization for the <see cref="TraceAsyncAttribute"/>.
        /// </summary>
        public new class Serializer
            : TraceAsyncBase.Serializer
        {
            /// <inheritdoc/>
            public override void SerializeObject(Object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments)
            {
                // The base writes _hasStateMachine and _type first. Category is stored under this
                // type's full name, so its key is kept apart from the base keys.
                base.SerializeObject(obj, constructorArguments, initializationArguments);
                var traceAttribute = (TraceAsyncAttribute)obj;
                initializationArguments.SetValue(nameof(Category), traceAttribute.Category, typeof(TraceAsyncAttribute).FullName);
            }

            /// <inheritdoc/>
            public override void DeserializeFields(Object obj, IArgumentsReader initializationArguments)
            {
                base.DeserializeFields(obj, initializationArguments);
                var traceAttribute = (TraceAsyncAttribute)obj;
                // The name and scope must match the ones SerializeObject used, or Category comes
                // back as a different value.
                traceAttribute.Category = initializationArguments.GetValue<string>(nameof(Category), typeof(TraceAsyncAttribute).FullName);
            }

            /// <inheritdoc/>
            public override Object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                // Only creates the instance through the deserialization constructor.
                // DeserializeFields fills in the fields afterwards.
                return new TraceAsyncAttribute(default(PortableFormatterConstructorContext));
            }
        }
        #endregion Serialization
    }
}
