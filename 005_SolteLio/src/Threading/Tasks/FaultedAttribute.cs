/*
 * Checks that a Task or TaskCompletionSource location is faulted, returning the exception to
 * report rather than throwing it, or null when the value passes. Both overloads check for null
 * before reading the task's state.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio.Threading.Tasks
{
   // ReSharper disable once RedundantAttributeUsageProperty
   [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
   [System.CLSCompliant(false)]
   [DebuggerStepThrough]
   public sealed class FaultedAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<Task>, ILocationValidationAspect<TaskCompletionSource>
   {
      protected override string GetErrorMessageCore()
      {
         return "{0} must be in the Faulted state.";
      }

      public Exception ValidateValue([ValidatedNotNull]Task value, string locationName, LocationKind locationKind, LocationValidationContext context)
      {
         // The null check comes first so that reading IsFaulted never dereferences a null value.
         if (value == null)
            return CreateArgumentNullException(locationName, locationKind);

         // Only the Faulted status passes; a task that ran to completion, was canceled or is still
         // running fails.
         if (!value.IsFaulted)
            return CreateArgumentException(value, locationName, locationKind);

         return null;
      }

      public Exception ValidateValue([ValidatedNotNull]TaskCompletionSource value, string locationName, LocationKind locationKind, LocationValidationContext context)
      {
         if (value == null)
            return CreateArgumentNullException(locationName, locationKind);

         // Checks the wrapped Task, so a source passes only once that task has faulted, for
         // example after SetException.
         if (!value.Task.IsFaulted)
            return CreateArgumentException(value, locationName, locationKind);

         return null;
      }
   }
}
