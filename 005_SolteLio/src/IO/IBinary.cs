using PostSharp.Extensibility;
using System.IO;

namespace SolteLio.IO
{
  /// <summary>
  /// Defines a byte packed object.
  /// </summary>
  [HasInheritedAttribute]
  public interface IBinary
  {
    /// <summary>
    /// Number of bytes Write emits, so callers can size a buffer or prefix before writing.
    /// </summary>
    int Length { get; }
    /// <summary>
    /// Writes the packed form; it should produce exactly Length bytes.
    /// </summary>
    void Write(BinaryWriter writer);
  }
}
