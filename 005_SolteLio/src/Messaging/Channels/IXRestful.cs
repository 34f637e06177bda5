using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
  /// <summary>
  /// Every path is relative to the channel's base address, enforced by the Relative attribute on
  /// each Uri.
  /// </summary>
  [HasInheritedAttribute]
  public interface IXRestful
  {
    /// <summary>
    /// Begins to query an endpoint with a relative path asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="relativeUrl">The uri suffix to query.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a http response message asynchronously.</returns>
    [HasInheritedAttribute]
    Task<HttpResponseMessage> DeleteAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions);

    /// <summary>
    /// Begins to query an endpoint with a relative path asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="relativeUrl">The uri suffix to query.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a http response message asynchronously.</returns>
    [HasInheritedAttribute]
    Task<HttpResponseMessage> GetAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions);

    /// <summary>
    /// Begins to query an endpoint with a relative path asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="relativeUrl">The uri suffix to query.</param>
    /// <param name="contentFunction">Defines <see cref="XSenderStream"/> content to write to stream when required.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a http response message asynchronously.</returns>
    [HasInheritedAttribute]
    Task<HttpResponseMessage> PostAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions);

    /// <summary>
    /// Begins to query an endpoint with a relative path asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="relativeUrl">The uri suffix to query.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a http response message asynchronously.</returns>
    [HasInheritedAttribute]
    Task<HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions);

    /// <summary>
    /// Begins to query an endpoint with a relative path asynchronously with a task fault on failure and cancellation.
    /// </summary>
    /// <param name="relativeUrl">The uri suffix to query.</param>
    /// <param name="contentFunction">Defines <see cref="XSenderStream"/> content to write to stream when required.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a http response message asynchronously.</returns>
    [HasInheritedAttribute]
    Task<HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions);
  }
}
