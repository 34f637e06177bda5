/*
 * Returns a performance counter identified by its category, counter and instance names, none of
 * which may be null.
 */
using PostSharp.Extensibility;

namespace SolteLio.Messaging.Diagnostics
{
  [HasInheritedAttribute]
  public interface IXPerformanceCounterProvider
  {
    [HasInheritedAttribute]
    IXPerformanceCounter GetOrCreate([NotNull] string categoryName, [NotNull] string counterName, [NotNull] string instanceName);
  }
}
