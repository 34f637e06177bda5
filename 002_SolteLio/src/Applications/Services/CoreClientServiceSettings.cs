/*
 * Carries the client channel service that the core client service takes its channel from; the
 * reference is fixed by the constructor.
 */
using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    public class CoreClientServiceSettings : Settings
    {
        #region Constructors

        [Preserve]
        public CoreClientServiceSettings([NotNull] IClientChannelService clientChannelService)
        {
            ClientChannelService = clientChannelService;
        }

        #endregion


        #region Properties

        public IClientChannelService ClientChannelService { get; }

        #endregion
    }
}
