/*
 * Gives an object a property collection that callers can read.
 */
using PostSharp.Extensibility;

namespace SolteLio.Messaging
{
  [HasInheritedAttribute]
  public interface IXProperties
  {
    XPropertyCollection Properties { get; }
  }
}
