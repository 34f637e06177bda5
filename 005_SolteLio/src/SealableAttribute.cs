using System;
using System.Reflection;
using PostSharp.Aspects;
using PostSharp.Aspects.Dependencies;
using PostSharp.Extensibility;
using PostSharp.Serialization;

namespace SolteLio
{
	/// <summary>
	/// An advice which validates that a sealable object can be modified.
	/// </summary>
	[PSerializable]
	[MulticastAttributeUsage(MulticastTargets.Method, AllowMultiple = false, Inheritance = MulticastInheritance.Multicast,
			TargetMemberAttributes = MulticastAttributes.Instance | MulticastAttributes.Public | MulticastAttributes.NonAbstract)]
	[AttributeUsage(AttributeTargets.Class)]
	[AspectRoleDependency(AspectDependencyAction.Order, AspectDependencyPosition.After, StandardRoles.Validation)]
	[AspectRoleDependency(AspectDependencyAction.Order, AspectDependencyPosition.Before, StandardRoles.DataBinding)]
	public sealed class SealableAttribute : OnMethodBoundaryAspect
	{
		/// <summary>
		/// The attributes whose aspects the class keeps out of the sealed check.
		/// </summary>
		public Type[] AttributeExclusions { get; set; }

		/// <inheritdoc />
		public override bool CompileTimeValidate(MethodBase method)
		{
			// Runs at build time to pick which methods get the sealed check; only property setters
			// of types assignable to ISealable are woven.
			Validate.Argument.IsNotNull(nameof(method), method);

			// Ordinal prefix check on compiler-generated setter names, so ordinary methods that
			// happen to start with "set_" are excluded by the IsSpecialName test.
			return method.DeclaringType.IsAssignableTo(typeof(ISealable)) &&
				method.IsSpecialName && method.Name.StartsWith("set_", StringComparison.Ordinal);
		}

		/// <inheritdoc />
		public override void OnEntry(MethodExecutionArgs args)
		{
			Validate.Argument.IsNotNull(nameof(args), args);

			// The cast holds because CompileTimeValidate only accepts methods declared on
			// ISealable types; the setter body never runs when the instance is sealed.
			if (((ISealable)args.Instance).IsSealed)
				throw new InvalidOperationException("This instance has been sealed.");
		}
	}
}
