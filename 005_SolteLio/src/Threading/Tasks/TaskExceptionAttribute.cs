/*
 * Turns a synchronous exception thrown by a Task-returning method into a faulted task that is
 * handed back to the caller, so the failure is observed through the task instead of at the call.
 * PostSharp weaves the aspect at build time. CompileTimeValidate decides which methods receive it,
 * and at run time OnException replaces the thrown exception with a returned task. Faulted tasks
 * for Task<T> returns are built by reflection over TaskCompletionSource<T>, and each built factory
 * is cached per return type in a static dictionary shared by all instances. The nested Serializer
 * lets PostSharp persist the aspect, which has no per-instance state.
 */
using JetBrains.Annotations;
using PostSharp.Aspects;
using PostSharp.Aspects.Dependencies;
using PostSharp.Serialization;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    [PostSharp.Extensibility.MulticastAttributeUsage(PostSharp.Extensibility.MulticastTargets.Method, AllowMultiple = true, TargetMemberAttributes = PostSharp.Extensibility.MulticastAttributes.AnyVisibility | PostSharp.Extensibility.MulticastAttributes.AnyScope | PostSharp.Extensibility.MulticastAttributes.AnyVirtuality | PostSharp.Extensibility.MulticastAttributes.UserGenerated)]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    [DebuggerStepThrough]
    [PostSharp.Aspects.Dependencies.AspectRoleDependency(PostSharp.Aspects.Dependencies.AspectDependencyAction.Order, PostSharp.Aspects.Dependencies.AspectDependencyPosition.Before, StandardRoles.Validation)]
    [PostSharp.Aspects.Dependencies.AspectRoleDependency(PostSharp.Aspects.Dependencies.AspectDependencyAction.Order, PostSharp.Aspects.Dependencies.AspectDependencyPosition.Before, StandardRoles.DataBinding)]
    [Serializer(typeof(Serializer))]
    public sealed class TaskExceptionAttribute : OnMethodBoundaryAspect
    {
        /// <summary>
        /// Marked non-serialized so the run-time cache is not written into the build-time aspect.
        /// It is keyed by a method's declared return type, such as Task&lt;int&gt;, and filled
        /// lazily on first failure.
        /// </summary>
        [PNonSerialized]
        private static readonly ConcurrentDictionary<Type, Func<Exception, Task>> TaskFactories =
            new ConcurrentDictionary<Type, Func<Exception, Task>>();

        private static Func<Exception, Task> GetOrCreateTaskFactory(Type returnType)
        {
            // Plain Task has no result type, so the FromException helper is returned directly and
            // nothing is cached for it.
            if (returnType == typeof(Task))
                return TaskEx.FromException;

            // GetOrAdd may run the builder more than once when first calls race, but only one
            // delegate is kept, and reflection lookups happen only on a cache miss.
            return TaskFactories.GetOrAdd(returnType, _ =>
            {
                // For Task<int>, GenericTypeArguments is [int], which gives
                // TaskCompletionSource<int>.
                Type genericType = typeof(TaskCompletionSource<>)
                    .MakeGenericType(returnType.GenericTypeArguments);
                ConstructorInfo constructorInfo = genericType.GetConstructor(Array.Empty<Type>());
                MethodInfo setExceptionInfo = genericType.GetMethod(nameof(TaskCompletionSource<object>.SetException), new[]
                {
                    typeof(Exception)
                });
                // Passing returnType as the property type selects the Task property whose type is
                // exactly that return type, Task<int> in the example.
                PropertyInfo taskInfo = genericType.GetProperty(nameof(TaskCompletionSource<object>.Task), returnType);

                // Each call creates a new completion source, faults it with the exception and
                // returns its task, so every failure gets its own faulted task.
                return exception =>
                {
                    object wrapper = constructorInfo.Invoke(null);
                    setExceptionInfo.Invoke(wrapper, new object[] { exception });

                    return (Task) taskInfo.GetValue(wrapper);
                };
            });
        }

        /// <summary>
        /// Create a new instance without setting any value.
        /// </summary>
        public TaskExceptionAttribute()
        {
            // None makes the aspect wrap the method body as written, rather than the semantics of
            // an async or iterator state machine.
            SemanticallyAdvisedMethodKinds = SemanticallyAdvisedMethodKinds.None;
        }

        public override bool CompileTimeValidate([NotNull] MethodBase method)
        {
            Validate.Argument.IsNotNull(nameof(method), method);

            // Constructors are ConstructorInfo rather than MethodInfo, so they are rejected here.
            // Special names such as property accessors are rejected next.
            if (!(method is MethodInfo methodInfo))
                return false;

            if (methodInfo.IsSpecialName)
                return false;

            if (!methodInfo.ReturnType.IsAssignableTo(typeof(Task)))
                return false;

            // Async methods already place their exceptions in the returned task, so they are
            // skipped.
            if (method.GetCustomAttribute<AsyncStateMachineAttribute>() != null)
                return false;

            return true;
        }

        public override void OnException([NotNull] MethodExecutionArgs args)
        {
            Validate.Argument.IsNotNull(nameof(args), args);

            // The cast relies on CompileTimeValidate having admitted only MethodInfo targets.
            Func<Exception, Task> taskFactory = GetOrCreateTaskFactory(((MethodInfo) args.Method).ReturnType);

            args.ReturnValue = taskFactory(args.Exception);
            // Return ends the method normally with the faulted task as its result, so the
            // exception is not rethrown to the caller.
            args.FlowBehavior = FlowBehavior.Return;
        }

        protected TaskExceptionAttribute([NotNull] PortableFormatterConstructorContext context)
        {
        }

        /// <summary>
        /// The serializer allowing serializing instances of the <see cref="TaskExceptionAttribute"/> type.
        /// </summary>
        public class Serializer : ReferenceTypeSerializer
        {
            /// <exclude/>
            public override void SerializeObject(object obj, IArgumentsWriter constructorArguments,
                IArgumentsWriter initializationArguments)
            {
                TaskExceptionAttribute instance = (TaskExceptionAttribute)obj;
            }

            /// <exclude/>
            public override void DeserializeFields(object obj, IArgumentsReader initializationArguments)
            {
                TaskExceptionAttribute instance = (TaskExceptionAttribute)obj;
            }

            /// <exclude/>
            public override object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                // The aspect has no fields, so nothing is written or read, and a fresh instance is
                // created through the context constructor.
                return new TaskExceptionAttribute(null);
            }
        }
    }
}
