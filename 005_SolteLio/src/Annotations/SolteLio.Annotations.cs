using System;

namespace SolteLio.Annotations
{
  /// <summary>
  /// Defines the kind of access made to the content of a collection.
  /// </summary>
  [Flags]
  public enum CollectionAccessType
  {
    /// <summary>
    /// None
    /// </summary>
    None = 0,

    /// <summary>
    /// <see cref="Read"/>
    /// </summary>
    Read = 1,

    /// <summary>
    /// <see cref="ModifyExistingContent"/>
    /// </summary>
    ModifyExistingContent = 2,

    /// <summary>
    /// Existing content is modified and new content is added.
    /// </summary>
    UpdatedContent = 6,  
  }
  
  /// <summary>
  /// Defines the type of usages that can be marked with different usage kind flags.
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// The default used of this attribute means <see cref="Access"/>, <see cref="Assign"/> and <see cref="InstantiatedWithFixedConstructorSignature"/> properties.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

    /// <summary> Only entity marked with attribute considered used. </summary>
    Access = 1,

    /// <summary> Indicates implicit assignment to a member. </summary>
    Assign = 2,

    /// <summary>
    /// Indicates implicit instantiation of a type with fixed constructor signature.
    /// That means any unused constructor parameters won't be reported as such.
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 4,

    /// <summary> Indicates implicit instantiation of a type.</summary>
    InstantiatedNoFixedConstructorSignature = 8
  }

  /// <summary>
  /// Specifies what is considered to be used implicitly when marked with <i>SolteLio.Annotations.UsedImplicitlyAttribute</i> or <i>SolteLio.Annotations.MeansImplicitUseAttribute</i>.
  /// </summary>
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// The default value means the same as <see cref="Itself"/>.
    /// </summary>
    Default = Itself,

    /// <summary> Target marked with attribute considered used. </summary>
    Itself = 1,
       
    /// <summary> Members of entity marked with attribute are considered used. </summary>
    Members = 2,
       
    /// <summary> Entity marked with attribute and all its members considered used. </summary>
    WithMembers = Itself | Members
  }

  /// <summary>
  /// Defines the type of the assertion is performed by the method.
  /// </summary>
  public enum AssertionConditionType
  {
    /// <summary>
    /// The method ensures the input parameter is true.
    /// </summary>
    IS_TRUE = 0,

    /// <summary> 
    /// The method ensures the input parameter is false. 
    /// </summary>
    IS_FALSE = 1,

    /// <summary>
    /// The method ensures the input parameter is null.
    /// </summary>
    IS_NULL = 2,

    /// <summary>
    /// The method ensures the input parameter is not null.
    /// </summary>
    IS_NOT_NULL = 3
  }
}
