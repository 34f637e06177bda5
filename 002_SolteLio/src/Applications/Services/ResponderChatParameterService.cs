/*
 * Gathers the connection parameters a responder chat needs from three services carried by the
 * settings: the token and user id from sign-in, the id of the first safe zone, and the message
 * server host name. A change to any of the four watched source properties fires a parameterless
 * signal on StateChanged. Consumers then re-read the properties and check ParametersValid, which
 * is true only when all four values are non-null.
 */
using System;
using System.Linq;
using System.Reactive;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    [NotifyPropertyChanged]
    [CancelAsync]
    public class ResponderChatParameterService : Service, IResponderChatParameterService
    {
        private readonly ResponderChatParameterServiceSettings _settings;
        private readonly WeakSubject<Unit> _stateChanged = new WeakSubject<Unit>();

        public ResponderChatParameterService([NotNull] ResponderChatParameterServiceSettings settings)
        {
            _settings = settings;

            // subscribe to needed service
            Subscribe(_settings.SafeZoneService, x => nameof(x.SafeZones), () => _stateChanged.OnNext());
            Subscribe(_settings.SignInService, x => nameof(x.Token), () => _stateChanged.OnNext());
            Subscribe(_settings.SignInService, x => nameof(x.UserId), () => _stateChanged.OnNext());
            Subscribe(_settings.MessageServerService, x => nameof(x.HostName), () => _stateChanged.OnNext());

            // Registered with the service's disposables together with the subscriptions that feed
            // it.
            Disposable.Add(_stateChanged);
        }

        #region IResponderChatParameterService

        ///<inheritdoc />
        public string Token => _settings.SignInService.Token;

        ///<inheritdoc />
        public XServerId SafeZoneId => _settings.SafeZoneService.SafeZones.FirstOrDefault()?.Id;

        ///<inheritdoc />
        public XAccountId UserId => _settings.SignInService.UserId;

        ///<inheritdoc />
        public string HostName => _settings.MessageServerService.HostName;

        ///<inheritdoc />
        public IObservable<Unit> StateChanged => _stateChanged.Subscriber;

        ///<inheritdoc />
        public bool ParametersValid => Token != null
                                       && SafeZoneId != null
                                       && UserId != null
                                       && HostName != null;

        #endregion
    }
}
