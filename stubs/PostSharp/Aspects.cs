// Stand-in for PostSharp.Aspects: aspect base types and their run-time arguments (nothing is woven).
using System;
using System.Reflection;
using PostSharp.Extensibility;

namespace PostSharp.Aspects
{
    public enum FlowBehavior
    {
        Default = 0, Continue = 1, RethrowException = 2, Return = 3, ThrowException = 4, Yield = 5
    }

    [Flags]
    public enum SemanticallyAdvisedMethodKinds
    {
        None = 0, Async = 1, Iterator = 2, All = Async | Iterator
    }

    public sealed class AspectInfo
    {
    }

    public class Arguments
    {
        private readonly object[] _values;

        public Arguments(params object[] values)
        {
            _values = values ?? Array.Empty<object>();
        }

        public int Count => _values.Length;

        public object this[int index]
        {
            get => _values[index];
            set => _values[index] = value;
        }

        public object[] ToArray() => (object[])_values.Clone();
    }

    public class AdviceArgs : EventArgs
    {
        public AdviceArgs(object instance)
        {
            Instance = instance;
        }

        public object Instance { get; set; }
    }

    public class MethodExecutionArgs : AdviceArgs
    {
        public MethodExecutionArgs(object instance, Arguments arguments)
            : base(instance)
        {
            Arguments = arguments;
        }

        public Arguments Arguments { get; }
        public MethodBase Method { get; set; }
        public object MethodExecutionTag { get; set; }
        public Exception Exception { get; set; }
        public object ReturnValue { get; set; }
        /// <summary>
        /// Nothing reads this property in this stub, so setting it in a hook changes no control
        /// flow. In PostSharp, the woven code reads it after OnEntry or OnException, and Return,
        /// for example, makes the method return ReturnValue at once.
        /// </summary>
        public FlowBehavior FlowBehavior { get; set; }
    }

    public interface IAspect
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public abstract class MulticastAttributeAspect : MulticastAttribute, IAspect
    {
    }

    /// <summary>An aspect whose OnEntry/OnSuccess/OnException/OnExit would run around a method.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public abstract class OnMethodBoundaryAspect : MulticastAttributeAspect
    {
        public SemanticallyAdvisedMethodKinds SemanticallyAdvisedMethodKinds { get; set; } = SemanticallyAdvisedMethodKinds.All;

        public virtual bool CompileTimeValidate(MethodBase method) => true;

        public virtual void CompileTimeInitialize(MethodBase method, AspectInfo aspectInfo) { }

        /// <summary>
        /// No code calls these hooks in this stub. With PostSharp, the woven method calls OnEntry
        /// before its body, then OnSuccess or OnException, then OnExit.
        /// </summary>
        public virtual void OnEntry(MethodExecutionArgs args) { }

        public virtual void OnSuccess(MethodExecutionArgs args) { }

        public virtual void OnException(MethodExecutionArgs args) { }

        public virtual void OnExit(MethodExecutionArgs args) { }
    }

    /// <summary>Passed to a location validator; says in what situation the value is checked.</summary>
    public enum LocationValidationContext
    {
        None = 0, InputValue = 1, OutputValue = 2, InitialValue = 4, SuccessPostcondition = 8
    }

    /// <summary>A validator of the values of locations (parameters, fields, properties) of type <typeparamref name="T"/>.</summary>
    public interface ILocationValidationAspect<in T> : IAspect
    {
        Exception ValidateValue(T value, string locationName, PostSharp.Reflection.LocationKind locationKind, LocationValidationContext context);
    }
}

namespace PostSharp.Aspects.Internals
{
    public enum DebuggerStepOverAspectBehavior
    {
        Default = 0, StepOver = 1, StepInto = 2
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DebuggerAspectMethodAttribute : Attribute
    {
        public DebuggerAspectMethodAttribute(DebuggerStepOverAspectBehavior behavior)
        {
            Behavior = behavior;
        }

        public DebuggerStepOverAspectBehavior Behavior { get; }
    }
}

namespace PostSharp.Aspects.Dependencies
{
    public enum AspectDependencyAction
    {
        None = 0, Order = 1, Require = 2, Conflict = 3, Commute = 4
    }

    public enum AspectDependencyPosition
    {
        Any = 0, Before = 1, After = 2
    }

    public static class StandardRoles
    {
        public const string Validation = "Validation";
        public const string DataBinding = "DataBinding";
        public const string Tracing = "Tracing";
        public const string Threading = "Threading";
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public class AspectDependencyAttribute : Attribute
    {
        protected AspectDependencyAttribute(AspectDependencyAction action, AspectDependencyPosition position)
        {
            Action = action;
            Position = position;
        }

        public AspectDependencyAction Action { get; }
        public AspectDependencyPosition Position { get; }
    }

    public sealed class AspectRoleDependencyAttribute : AspectDependencyAttribute
    {
        public AspectRoleDependencyAttribute(AspectDependencyAction action, AspectDependencyPosition position, string role)
            : base(action, position)
        {
            Role = role;
        }

        public string Role { get; }
    }

    public sealed class AspectTypeDependencyAttribute : AspectDependencyAttribute
    {
        public AspectTypeDependencyAttribute(AspectDependencyAction action, AspectDependencyPosition position, Type aspectType)
            : base(action, position)
        {
            AspectType = aspectType;
        }

        public Type AspectType { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProvideAspectRoleAttribute : Attribute
    {
        public ProvideAspectRoleAttribute(string role)
        {
            Role = role;
        }

        public string Role { get; }
    }
}
