/*
 * Supplies the fallback text for a parameter when no other renderer returns one, through a single
 * shared instance that the static constructor creates.
 */
namespace SolteLio.Messaging.Modules.Auditing.Domain
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using SolteLio.Messaging.Modules.Auditing.Protocol;
    using SolteLio.Messaging.Modules.Tags.Protocol;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;
    using PostSharp.Patterns.Diagnostics;

    public class DefaultParameterRenderer : 
       IAuditParameterRenderer
    {
        public static readonly DefaultParameterRenderer Instance;

        public Task<string> RenderAsync([NotNull] XAuditRecord record, [XValid] XAuditParameter parameter, [NotNull] IDictionary<string, string> cache, AsyncOptions asyncOptions)
        {
            // A tag parameter is shown by its tag's Value, which requires ObjectValue to be an
            // XTag. Every other type returns the stored Value text.
            if (parameter.Type == "tag")
            {
                return Task.FromResult(((XTag)parameter.ObjectValue).Value);
            }
            return Task.FromResult(parameter.Value);
        }

        static DefaultParameterRenderer() => Instance = new DefaultParameterRenderer();
    }
}
