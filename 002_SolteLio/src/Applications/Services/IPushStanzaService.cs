/*
 * Pairs an OnStanza entry point, which requires a non-null XStanza, with an observable Stanzas
 * sequence of the same type.
 */
using System;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Model.Advices;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IPushStanzaService : IService {

        IObservable<XStanza> Stanzas { get; }

        [Inherited]
        void OnStanza([NotNull] XStanza stanza);
    }
}
