/*
 * Relays incoming stanzas to observers. Each stanza handed to OnStanza is pushed into one shared
 * subject, and Stanzas exposes that subject's subscriber side, so producers and observers meet
 * through the same object.
 */
using System;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    [NotifyPropertyChanged]
    [CancelAsync]
    public class PushStanzaService : Service, IPushStanzaService
    {
        private readonly WeakSubject<XStanza> _subject = new WeakSubject<XStanza>();

        protected override void OnDisposing()
        {
            // The empty using block disposes the subject before the base service runs its own
            // teardown.
            using (_subject)
                { }

            base.OnDisposing();
        }

        ///<inheritdoc />
        public IObservable<XStanza> Stanzas => _subject.Subscriber;

        ///<inheritdoc />
        public void OnStanza([NotNull]XStanza stanza)
        {
            _subject.OnNext(stanza);
        }
    }
}
