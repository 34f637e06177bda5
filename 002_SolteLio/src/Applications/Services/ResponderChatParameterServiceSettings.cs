using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Holds the three services the chat parameter service reads from.
    /// </summary>
    [NotifyPropertyChanged]
    [CancelAsync]
    public class ResponderChatParameterServiceSettings : Settings
    {
        /// <summary>
        /// All three are required, and each is kept for the life of the settings object.
        /// </summary>
        public ResponderChatParameterServiceSettings([NotNull]ISignInService signInService,
                                                     [NotNull]ISafeZoneService safeZoneService,
                                                     [NotNull]IMessageServerService messageServerService)
        {
            SignInService = signInService;
            SafeZoneService = safeZoneService;
            MessageServerService = messageServerService;
        }

        /// <summary>
        /// The sign in service to use to obtain account parameters for chat.
        /// </summary>
        public ISignInService SignInService { get; }

        /// <summary>
        /// The safe zone service to use to obtain safe zone parameters for chat.
        /// </summary>
        public ISafeZoneService SafeZoneService { get; }

        /// <summary>
        /// Chat message service for setting up connection parameters for chat.
        /// </summary>
        public IMessageServerService MessageServerService { get; }
    }
}
