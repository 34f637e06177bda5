using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
  /// <summary>
  /// The XQueryResponse is passed in and filled, so the caller keeps the reference holding the
  /// result.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXQueryable
  {
    /// <summary>
    /// Begins to query a stanza asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="queryResponse">The query response to fulfill.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a task asynchronously.</returns>
    [HasInheritedAttribute]
    Task QueryAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions);
  }
}
