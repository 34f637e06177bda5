using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
  /// <summary>
  /// The returned task faults on failure or cancellation instead of returning a status.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXSendable
  {
    /// <summary>
    /// Begins to send a stanza asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="stanza">The stanza to write.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a task asynchronously.</returns>
    [HasInheritedAttribute]
    Task SendAsync(XStanza stanza, AsyncOptions asyncOptions);
  }
}
