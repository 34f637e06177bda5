/*
 * Bundles the network diagnostics service with the shared color and i18n services into one
 * settings object whose three dependencies are all required. The constructor takes color before
 * i18n, the reverse of the location settings, so positional calls must follow this order.
 */
using SolteLio.Applications.Services;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    [Inheritable]
    public class NetworkDiagnosticsViewModelSettings : Settings
    {
        [Preserve]
        public NetworkDiagnosticsViewModelSettings(
            [NotNull] INetworkDiagnosticsService service,
            [NotNull] IDiagnosticsColorService colorService,
            [NotNull] IDiagnosticsI18nService i18nService)
        {
            Service = service;
            ColorService = colorService;
            I18nService = i18nService;
        }

        public IDiagnosticsColorService ColorService { get; }
        public IDiagnosticsI18nService I18nService { get; }
        public INetworkDiagnosticsService Service { get; }
    }
}
