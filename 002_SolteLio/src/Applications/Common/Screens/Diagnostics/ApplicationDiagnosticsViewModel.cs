/*
 * Supplies the application name and version text shown on the diagnostics screen, reading both on
 * demand from two services passed in through a settings object. The constructor links each service
 * property to the label property derived from it, and no value is cached here: every getter call
 * goes back to the service.
 */
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    [Inheritable]
    public class ApplicationDiagnosticsViewModelSettings : Settings
    {
        /// <summary>
        /// Both services are required by the NotNull contracts, so the view model reads them
        /// without null checks.
        /// </summary>
        [Preserve]
        public ApplicationDiagnosticsViewModelSettings(
            [NotNull] IApplicationInfoService applicationInfoService,
            [NotNull] IVersionService versionService)
        {
            ApplicationInfoService = applicationInfoService;
            VersionService = versionService;
        }

        public IApplicationInfoService ApplicationInfoService { get; }
        public IVersionService VersionService { get; }
    }

    [CancelAsync]
    public sealed class ApplicationDiagnosticsViewModel : ViewModel
    {
        private readonly ApplicationDiagnosticsViewModelSettings _settings;

        [Preserve]
        public ApplicationDiagnosticsViewModel([NotNull] ApplicationDiagnosticsViewModelSettings settings)
        {
            _settings = settings.AsSealed();

            // even tho we don't plan for these changes/events to take place, 
            // leaking this object's memory to an outside service event 
            // handler is considered bad business practice, hence the linking

            UIHelper.Link(_settings.ApplicationInfoService,
                x => nameof(x.DisplayName),
                nameof(ApplicationNameLabelText));

            // The version text follows the service's Display property and is paired the same way
            // as the name above.
            UIHelper.Link(_settings.VersionService,
                x => nameof(x.Display),
                nameof(VersionLabelText));
        }

        public string ApplicationNameLabelText
        {
            get { return _settings.ApplicationInfoService.DisplayName; }
        }

        public string VersionLabelText
        {
            get { return _settings.VersionService.Display; }
        }
    }
}
