using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Auditing.Domain
{
  /// <summary>
  /// Pass one cache across a loop over records so globals are worked out once rather than once per
  /// record.
  /// </summary>
  [HasInheritedAttribute]
  public interface IAuditRecordRenderer
  {
    /// <summary>
    /// Begins to render an audit record to a string asynchronously.
    /// </summary>
    /// <param name="record">The audit record to render.</param>
    /// <param name="cache">A cache to avoid re-evaluating globals over a loop.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a rendered string asynchronously.</returns>
    [HasInheritedAttribute]
    Task<string> RenderAsync([XValid] XAuditRecord record, [NotNull] IDictionary<string, string> cache, AsyncOptions asyncOptions);
  }
}
