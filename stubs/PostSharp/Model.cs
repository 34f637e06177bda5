// Stand-in for PostSharp.Patterns.Model: the model attributes (property-change notification, object model); nothing is woven.
using System;

namespace PostSharp.Patterns.Model
{
    /// <summary>Asks for INotifyPropertyChanged to be implemented on the class.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public sealed class NotifyPropertyChangedAttribute : Attribute
    {
    }

    /// <summary>Marks a class as part of the object model.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, Inherited = true)]
    public sealed class ModelAttribute : Attribute
    {
    }

    /// <summary>Marks an interface member whose aspects the implementations inherit.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class InheritedAttribute : Attribute
    {
    }

    /// <summary>Marks a class whose instances do not change once built.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class ImmutableAttribute : Attribute
    {
    }

    /// <summary>Marks a member that property-change dependency analysis may trust.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Constructor)]
    public sealed class SafeForDependencyAnalysisAttribute : Attribute
    {
    }

    /// <summary>Marks a class whose aspects the derived classes inherit.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class InheritableAttribute : Attribute
    {
    }

    /// <summary>Asks for the observable-object behaviour (property-change notification) on the class.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ObservableObjectAttribute : Attribute
    {
    }

    /// <summary>Asks for value equality (Equals/GetHashCode over the fields) on the class.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class EqualityAttribute : Attribute
    {
    }

    /// <summary>Asks for reference equality on the class.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ReferenceEqualityAttribute : Attribute
    {
    }

    /// <summary>Asks for properties to be provided on the class.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ProvidePropertiesAttribute : Attribute
    {
    }
}

namespace PostSharp.Patterns.Model.Advices
{
    /// <summary>Marks a method as advice of a model aspect.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OnChildPropertyChangedAdviceAttribute : Attribute
    {
    }
}
