/*
 * Groups the six diagnostics section view models into one page model, which holds them as
 * read-only properties and disposes them together when the page is disposed.
 */
using PostSharp.Patterns.Contracts;
using SolteLio.UI;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    [CancelAsync]
    public sealed class DiagnosticsPageViewModel : ViewModel
    {
        [Preserve]
        public DiagnosticsPageViewModel(
            [NotNull] ApplicationDiagnosticsViewModel applicationViewModel,
            [NotNull] LocationDiagnosticsViewModel locationViewModel,
            [NotNull] NetworkDiagnosticsViewModel networkViewModel,
            [NotNull] PushDiagnosticsViewModel pushViewModel,
            [NotNull] SmsDiagnosticsViewModel smsViewModel,
            [NotNull] TelephonyDiagnosticsViewModel telephonyViewModel)
        {
            ApplicationVM = applicationViewModel;
            LocationVM = locationViewModel;
            NetworkVM = networkViewModel;
            PushVM = pushViewModel;
            SmsVM = smsViewModel;
            TelephonyVM = telephonyViewModel;
        }

        protected override void OnDisposing()
        {
            // The nested using blocks with an empty body dispose the six children in reverse
            // order, TelephonyVM first and ApplicationVM last, and each outer block still disposes
            // its child if an inner Dispose throws.
            using (ApplicationVM)
            using (LocationVM)
            using (NetworkVM)
            using (PushVM)
            using (SmsVM)
            using (TelephonyVM)
            {
            }

            // Base disposal runs only after the children have been disposed.
            base.OnDisposing();
        }

        public ApplicationDiagnosticsViewModel ApplicationVM { get; }
        public LocationDiagnosticsViewModel LocationVM { get; }
        public NetworkDiagnosticsViewModel NetworkVM { get; }
        public PushDiagnosticsViewModel PushVM { get; }
        public SmsDiagnosticsViewModel SmsVM { get; }
        public TelephonyDiagnosticsViewModel TelephonyVM { get; }
    }
}
