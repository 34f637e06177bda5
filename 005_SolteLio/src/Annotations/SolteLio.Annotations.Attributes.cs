using System;

namespace SolteLio.Annotations
{
  /// <summary>
  /// Indicates that the value of the marked element could be <c>null</c> sometimes.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.GenericParameter)]
  public sealed class CanBeNullAttribute : Attribute { }

  /// <summary>
  /// Indicates that the value of the marked element could never be <c>null</c>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.GenericParameter)]
  public sealed class NotNullAttribute : Attribute { }

  /// <summary>
  /// The items of the marked collection, task or lazy value are never <c>null</c>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field)]
  public sealed class ItemNotNullAttribute : Attribute { }

  /// <summary>
  /// The items of the marked collection, task or lazy value can be <c>null</c>.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field)]
  public sealed class ItemCanBeNullAttribute : Attribute { }

  /// <summary>
  /// The marked method builds a string by format pattern and (optional) arguments.
  /// </summary>
  [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
  public sealed class StringFormatMethodAttribute : Attribute
  {
    /// <param name="formatParameterName">The name of the format string parameter.</param>
    public StringFormatMethodAttribute(string formatParameterName)
    {
      FormatParameterName = formatParameterName;
    }

    /// <summary> The name of the format string parameter. </summary>
    public string FormatParameterName { get; }
  }

  /// <summary>
  /// The method is used to notify that some property value changed (<see cref="System.ComponentModel.INotifyPropertyChanged"/>).
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
  {
    public NotifyPropertyChangedInvocatorAttribute() { }

    public NotifyPropertyChangedInvocatorAttribute(string parameterName)
    {
      ParameterName = parameterName;
    }

    /// <summary> The name of the parameter that receives the property name. </summary>
    public string ParameterName { get; }
  }

  /// <summary>
  /// The marked symbol is used implicitly (e.g. via reflection, in external library), so it is not reported as unused.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public sealed class UsedImplicitlyAttribute : Attribute
  {
    public UsedImplicitlyAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
      : this(useKindFlags, ImplicitUseTargetFlags.Default) { }

    public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
      : this(ImplicitUseKindFlags.Default, targetFlags) { }

    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
    {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    /// <summary> <see cref="ImplicitUseKindFlags"/> </summary>
    public ImplicitUseKindFlags UseKindFlags { get; }

    /// <summary> <see cref="ImplicitUseTargetFlags"/> </summary>
    public ImplicitUseTargetFlags TargetFlags { get; }
  }

  /// <summary>
  /// Should be used on attributes and causes the symbols marked with such attributes to be considered used.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.GenericParameter)]
  public sealed class MeansImplicitUseAttribute : Attribute
  {
    public MeansImplicitUseAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

    public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
    {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    /// <summary> <see cref="ImplicitUseKindFlags"/> </summary>
    public ImplicitUseKindFlags UseKindFlags { get; }

    /// <summary> <see cref="ImplicitUseTargetFlags"/> </summary>
    public ImplicitUseTargetFlags TargetFlags { get; }
  }

  /// <summary>
  /// The marked element is part of the public API and must not be removed as unused.
  /// </summary>
  [MeansImplicitUse(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.WithMembers)]
  [AttributeUsage(AttributeTargets.All, Inherited = false)]
  public sealed class PublicAPIAttribute : Attribute
  {
    public PublicAPIAttribute() { }

    public PublicAPIAttribute(string comment)
    {
      Comment = comment;
    }

    /// <summary> Why the element is public. </summary>
    public string Comment { get; }
  }

  /// <summary>
  /// The delegate parameter is executed while the method is executing, and not captured.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class InstantHandleAttribute : Attribute { }

  /// <summary>
  /// The method makes no observable state changes.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class PureAttribute : Attribute { }

  /// <summary>
  /// The method only checks its input; if the condition fails, control flow does not return.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class AssertionMethodAttribute : Attribute { }

  /// <summary>
  /// The parameter of an assertion method whose value the assertion checks.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AssertionConditionAttribute : Attribute
  {
    public AssertionConditionAttribute(AssertionConditionType conditionType)
    {
      ConditionType = conditionType;
    }

    /// <summary> <see cref="AssertionConditionType"/> </summary>
    public AssertionConditionType ConditionType { get; }
  }

  /// <summary>
  /// How the method, constructor or property accesses the content of a collection.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
  public sealed class CollectionAccessAttribute : Attribute
  {
    public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
    {
      CollectionAccessType = collectionAccessType;
    }

    /// <summary> <see cref="CollectionAccessType"/> </summary>
    public CollectionAccessType CollectionAccessType { get; }
  }
}
