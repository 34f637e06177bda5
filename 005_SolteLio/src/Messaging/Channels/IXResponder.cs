using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
  /// <summary>
  /// CanRespond is checked before RespondAsync so that only a matching responder handles a query.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXResponder
  {
    /// <summary>
    /// Determines whether this instance can respond to the specified query
    /// </summary>
    /// <param name="query">The query.</param>
    /// <returns>true or false.</returns>
    bool CanRespond(XQuery query);

    /// <summary>
    /// Begins to respond to a query asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="queryResponse">The query response reference to fulfill.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a task asynchronously.</returns>
    [HasInheritedAttribute]
    Task RespondAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions);
  }
}
