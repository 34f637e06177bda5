using PostSharp.Extensibility;

namespace SolteLio.Messaging.Diagnostics
{
  /// <summary>
  /// Defines an extensible performance counter instance.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXPerformanceCounter
  {
    /// <summary>
    /// Category, counter and instance names together identify one counter.
    /// </summary>
    string CategoryName { get; }

    string CounterName { get; }

    string InstanceName { get; }

    /// <summary>
    /// Setting RawValue replaces the count; Increment and Decrement return the value after the
    /// change.
    /// </summary>
    long RawValue { get; set; }

    /// <summary>
    /// Decrements the performance counter.
    /// </summary>
    long Decrement();

    /// <summary>
    /// Increments the performance counter.
    /// </summary>
    long Increment();

    /// <summary>
    /// Increments the performance counter by some amount relative to it's current value.
    /// </summary>
    /// <param name="value">The amount for the increment.</param>
    long IncrementBy(long value);
  }
}
