/*
 * Turns an audit record's description template into display text by substituting rendered
 * parameter values for placeholders in braces. The public RenderAsync passes the instance's
 * renderer list to the static RenderAsync, which renders each parameter through
 * RenderParameterAsync and then fills the description. RenderParameterAsync asks the renderers in
 * order, takes the first non-null text, and otherwise falls back to
 * DefaultParameterRenderer.Instance. The cache and async options are passed unchanged to every
 * renderer.
 */
namespace SolteLio.Messaging.Modules.Auditing.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using SolteLio.Messaging.Modules.Auditing.Protocol;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;
    using PostSharp.Patterns.Diagnostics;

    public class AuditRecordRenderer : 
       IAuditRecordRenderer
    {
        /// <summary>
        /// Both constructors take a snapshot with ToArray, so later changes to the caller's
        /// sequence do not alter which renderers are asked or their order.
        /// </summary>
        private readonly IEnumerable<IAuditParameterRenderer> _parameterRenderers;

        public AuditRecordRenderer([NotNull] IEnumerable<IAuditParameterRenderer> parameterRenderers)
        {
            _parameterRenderers = parameterRenderers.ToArray();
        }

        public AuditRecordRenderer([NotNull] params IAuditParameterRenderer[] parameterRenderers)
        {
            _parameterRenderers = parameterRenderers.ToArray();
        }

        public Task<string> RenderAsync([XValid] XAuditRecord record, [NotNull] IDictionary<string, string> cache, AsyncOptions asyncOptions)
        {
            return RenderAsync(record, _parameterRenderers, cache, asyncOptions);
        }

        internal static async Task<string> RenderAsync(XAuditRecord record, IEnumerable<IAuditParameterRenderer> parameterRenderers, IDictionary<string, string> cache, AsyncOptions asyncOptions)
        {
            var description = record.Description;
            // A null or empty description is returned as it is, and no parameter is rendered.
            if (string.IsNullOrEmpty(description))
            {
                return description;
            }
            var parameters = new Dictionary<string, string>();
            var parameterList = record.Parameters;
            if (parameterList != null)
            {
                // Parameters are rendered one after another, and each await finishes before the
                // next parameter starts.
                foreach (var parameter in parameterList)
                {
                    if (parameter.TagId == null)
                    {
                        parameters[(string)parameter.Name] = await RenderParameterAsync(record, parameter, parameterRenderers, cache, asyncOptions);
                    }
                    else
                    {
                        // A tagged parameter uses the key Name#TagId, so a parameter named owner
                        // with TagId 7 fills the placeholder {owner#7}. A later parameter with the
                        // same key overwrites the earlier value.
                        var key       = $"{parameter.Name}#{parameter.TagId}";
                        parameters[key] = await RenderParameterAsync(record, parameter, parameterRenderers, cache, asyncOptions);
                    }
                }
            }
            var builder = new StringBuilder(description);
            foreach (var pair in parameters)
            {
                // Each Replace scans the whole text, so every occurrence of a placeholder is
                // substituted. Placeholders that match no parameter stay as written.
                builder.Replace("{" + pair.Key + "}", pair.Value);
            }
            return builder.ToString();
        }
        
        internal static async Task<string> RenderParameterAsync(XAuditRecord record, XAuditParameter parameter, IEnumerable<IAuditParameterRenderer> parameterRenderers, IDictionary<string, string> cache, AsyncOptions asyncOptions)
        {
            foreach (var parameterRenderer in parameterRenderers)
            {
                var result = await parameterRenderer.RenderAsync(record, parameter, cache, asyncOptions);
                if (result != null)
                {
                    return result;
                }
            }
            return await DefaultParameterRenderer.Instance.RenderAsync(record, parameter, cache, asyncOptions);
        }
    }
}
