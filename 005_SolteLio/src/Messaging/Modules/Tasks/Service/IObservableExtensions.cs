/*
 * Narrows a stanza stream to the progress messages of one task: OnServerMessage yields
 * XTaskProgress items, and only those whose Id equals the given id pass through.
 */
using System;
using System.Reactive.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Messaging.Stanzas;
using static Validate;

namespace SolteLio.Messaging.Modules.Tasks.Service
{
    public static class IObservableExtensions
    {
        public static IObservable<XTaskProgress> OnTaskProgress([NotNull] this IObservable<XStanza> observable, [NotNull] XStringId id)
        {
            Argument.IsNotNull(nameof(observable), observable);
            Argument.IsNotNull(nameof(id), id);

            return observable.OnServerMessage<XTaskProgress>().Where(x => x.Id == id);
        }
    }
}
