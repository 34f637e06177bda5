using PostSharp.Extensibility;
using System.IO;

namespace SolteLio.IO
{
  /// <summary>
  /// Defines an object that can be text serialized.
  /// </summary>
  [HasInheritedAttribute]
  public interface IText
  {
    /// <summary>
    /// Writes the text form to the given writer; the writer belongs to the caller.
    /// </summary>
    void Write(TextWriter writer);
  }
}
