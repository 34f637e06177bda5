/*
 * Client contract for reading audit records and following the channel state. GetRecords returns an
 * IPageable of single XAuditRecord items. GetRecordsAsync returns one whole XAuditRecords result
 * for the request it is given.
 */
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using System;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Auditing.Service
{
  [HasInheritedAttribute]
  public interface IAuditClient : IFaultable
  {
    XChannelState ChannelState { get; }

    [HasInheritedAttribute]
    IPageable<XAuditRecord> GetRecords([NotNull] XAuditRecords request);

    [HasInheritedAttribute]
    Task<XAuditRecords> GetRecordsAsync([NotNull] XAuditRecords request, AsyncOptions asyncOptions);

    [HasInheritedAttribute]
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);
  }
}
