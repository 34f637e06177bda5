using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Auditing.Domain
{
  /// <summary>
  /// The cache is shared across calls, so a renderer may read entries that earlier calls wrote,
  /// e.g. a global rendered for the first parameter and reused for the rest.
  /// </summary>
  [HasInheritedAttribute]
  public interface IAuditParameterRenderer
  {
    /// <summary>
    /// Begins to render a parameter value to a string asynchronously.
    /// </summary>
    /// <param name="record">The parent audit record.</param>
    /// <param name="parameter">The parameter to render.</param>
    /// <param name="cache">A cache to avoid re-evaluating globals over a loop.</param>
    /// <param name="asyncOptions">Defines <see cref="AsyncOptions"/> for application of ConfigureAwait.</param>
    /// <returns>Returns a rendered string asynchronously.</returns>
    [HasInheritedAttribute]
    Task<string> RenderAsync([NotNull] XAuditRecord record, [XValid] XAuditParameter parameter, [NotNull] IDictionary<string, string> cache, AsyncOptions asyncOptions);
  }
}
