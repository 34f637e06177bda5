/*
 * Turns weak references into their current targets, giving null where a target is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio
{
  public static class WeakReferenceExtensions
  {
    public static IEnumerable<T> AsStrong<T>([NotNull] this IEnumerable<WeakReference<T>> weakReferences) where T : class
    {
      // ToArray materializes the result at once, so the targets are held strongly from this call
      // on instead of being read again on each enumeration.
      return weakReferences.Select(x => x.AsStrong()).ToArray();
    }
    
    public static IEnumerable<T> AsStrong<T>(
      [NotNull] this IEnumerable<WeakReference<T>> weakReferences,
      bool excludeDead) where T : class
    {
      // With excludeDead false every entry is kept, nulls included, so three references give three
      // results.
      return weakReferences.Select(x => x.AsStrong()).Where(x => !excludeDead || x != null).ToArray();
    }
    
    public static T AsStrong<T>([NotNull] this WeakReference<T> weakReference) where T : class
    {
      // The bool result is ignored, because target is already null when the reference is dead.
      weakReference.TryGetTarget(out var target);
      
      return target;
    }
    
    public static T AsStrong<T>([NotNull] this WeakReference weakReference) where T : class
    {
      if (!weakReference.IsAlive) return null;
      
      try
      {
        // When the target is alive but of another type, as T yields null. That case then looks
        // like a dead reference, and excludeDead drops it too.
        return weakReference.Target as T;
      }
      catch (InvalidOperationException)
      {
        return null;
      }
    }
    
    public static IEnumerable<T> AsStrong<T>([NotNull] this IEnumerable<WeakReference> weakReferences) where T : class
    {
      return weakReferences.Select(x => x.AsStrong<T>()).ToArray();
    }
    
    public static IEnumerable<T> AsStrong<T>(
      [NotNull] this IEnumerable<WeakReference> weakReferences,
      bool excludeDead) where T : class
    {
      return weakReferences.Select(x => x.AsStrong<T>()).Where(x => !excludeDead || x != null).ToArray();
    }
  }
}
