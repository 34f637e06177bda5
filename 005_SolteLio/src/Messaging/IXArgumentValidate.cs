using PostSharp.Extensibility;

namespace SolteLio.Messaging
{
  /// <summary>
  /// HasInheritedAttribute lets aspects on this interface apply to implementing classes as well.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXArgumentValidate
  {
    /// <summary>
    /// Validates input arguments.
    /// </summary>
    /// <remarks>
    /// This method is generally used for constructors to exception-handle scenarios from callers.
    /// </remarks>
    /// <param name="context">The validation context category.</param>
    void ArgumentValidate(string context);
  }
}
