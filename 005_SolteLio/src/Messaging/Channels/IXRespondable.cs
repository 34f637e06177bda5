using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;

namespace SolteLio.Messaging.Channels
{
  /// <summary>
  /// Disposing the returned handle removes the responder again, so keep it for the responder's
  /// lifetime.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXRespondable
  {
    /// <summary>
    /// Adds the specified responder to the collection of responders.
    /// </summary>
    /// <param name="responder">The responder.</param>
    /// <returns>Returns an <see cref="IDisposable"/>.</returns>
    IDisposable AddResponder(IXResponder responder);
  }
}
