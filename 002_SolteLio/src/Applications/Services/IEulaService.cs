/*
 * Exposes XSafeZoneUserEula sequences for all agreements and for pending ones, plus a default
 * agreement Uri. A caller can accept or defer a given agreement, or open an agreement or its
 * prompt.
 */
using System;
using System.Collections.Generic;

using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;

using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IEulaService : IService, IObservablePropertyChanged
    {
        Uri DefaultEulaUrl { get; }
        IEnumerable<XSafeZoneUserEula> Eulas { get; }
        IEnumerable<XSafeZoneUserEula> PendingEulas { get; }
        void Accept([XValid] XSafeZoneUserEula eula);
        void Defer([XValid] XSafeZoneUserEula eula);

        /// <summary>
        /// This call takes no argument, so the implementation decides from its own state whether to
        /// open an agreement or the prompt.
        /// </summary>
        void OpenEulaOrEulaPrompt();
    }
}
