/*
 * Validates that a Task or TaskCompletionSource parameter or property is not yet completed. Each
 * ValidateValue overload returns an exception instead of throwing it: an argument-null exception
 * for null, an argument exception for a completed task, and null when the value passes.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using PostSharp.Aspects;
using PostSharp.Reflection;
using SolteLio.Validation;
using PostSharp.Serialization;

namespace SolteLio.Threading.Tasks
{
  /// <summary>
  /// A <see cref="ArgumentValidatorAttribute"/> that checks that the specified task is not in a completed state.
  /// </summary>
  [CLSCompliant(false)]
  [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
  [DebuggerStepThrough]
  public sealed class NotCompletedAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<TaskCompletionSource>, ILocationValidationAspect<Task>
  {
    /// <inheritdoc />
    protected override string GetErrorMessageCore()
    {
      // The doubled braces in the interpolated string produce a literal {0} placeholder, left for
      // later formatting.
      return $"{{0}} must not be in a completed state.";
    }

    public Exception? ValidateValue([ValidatedNotNull] Task? value, string locationName, LocationKind locationKind, LocationValidationContext context)
    {
      if (value is null)
        return CreateArgumentNullException(locationName, locationKind);

      // IsCompleted is also true for faulted and canceled tasks, so those are rejected as well.
      if (value.IsCompleted)
        return CreateArgumentException(value, locationName, locationKind);
      
      return null;
    }

    public Exception? ValidateValue([ValidatedNotNull] TaskCompletionSource? value, string locationName, LocationKind locationKind, LocationValidationContext context)
    {
      if (value is null)
        return CreateArgumentNullException(locationName, locationKind);

      // The source's Task is checked, so a source that has already been set is rejected.
      if (value.Task.IsCompleted)
        return CreateArgumentException(value, locationName, locationKind);
      
      return null;
    }
  }
}
