/*
 * Turns the value of an audit record's application tag into a short display name, and returns
 * unknown application values unchanged. Every path returns an already-completed task, so no real
 * asynchronous work happens.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.Auditing.Domain;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Threading.Tasks;

using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Domain.Auditing
{
    public class SafeZoneApplicationRenderer : TagParameterRenderer
    {
        [TraceAsync]
        protected override Task<string> RenderAsync(XAuditRecord record, XTag tag, IDictionary<string, string> cache, [NotNull] AsyncOptions asyncOptions)
        {
            // Only a tag matching "sasl" and "application" is handled. For example,
            // "com.soltelio.omniguard" renders as "OmniGuard", and an unlisted value such as
            // "com.other" is returned as it is.
            if (tag.IsMatch("sasl", "application"))
                return Task.FromResult(tag.Value switch
                {
                    "com.soltelio.command"    => "Command",
                    "com.soltelio.omniguard"  => "OmniGuard",
                    "com.soltelio.safezoneapp" => "SafeZone",
                    "com.soltelio.safetrans"  => "SafeTrans",
                    _                            => tag.Value
                });

            // Any other tag gets a completed task holding null instead of a rendered string.
            return Task.FromResult<string>(null);
        }
    }
}
