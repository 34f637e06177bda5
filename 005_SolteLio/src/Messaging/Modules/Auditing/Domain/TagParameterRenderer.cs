/*
 * Renders audit parameters that carry tags. The public entry checks the parameter's type and, only
 * for "tag", casts its object value to XTag and passes it with the record, cache and options to
 * the abstract overload that subclasses implement. Any other type yields a completed task holding
 * null.
 */
using System;
using System.Threading.Tasks;

using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Auditing.Domain;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Auditing.Domain
{
    public abstract class TagParameterRenderer : IAuditParameterRenderer
    {
        #region "IAuditParameterRenderer"

        public Task<string> RenderAsync([NotNull] XAuditRecord record, [XValid] XAuditParameter parameter, [NotNull] System.Collections.Generic.IDictionary<string,string> cache, AsyncOptions asyncOptions)
        {
            if (parameter.Type == "tag")
            {
                // The cast throws InvalidCastException if a "tag"-typed parameter holds some other
                // object.
                XTag tag = (XTag)parameter.ObjectValue;

                return this.RenderAsync(record, tag, cache, asyncOptions);
            }

            // Null, not an empty string, means this renderer produced no text for the parameter.
            return Task.FromResult<string>(null);
        }

        protected abstract Task<string> RenderAsync(XAuditRecord record, XTag tag, System.Collections.Generic.IDictionary<string, string> cache, AsyncOptions asyncOptions);

        #endregion
    }
}
