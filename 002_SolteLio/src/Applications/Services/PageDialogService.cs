/*
 * Satisfies Prism's IPageDialogService by forwarding each alert to a delegate supplied at
 * construction, so the code that actually shows the dialog lives outside this class.
 */
namespace SolteLio.Applications.Services
{
    using System;
    using System.Threading.Tasks;
    using SolteLio.Diagnostics;
    using SolteLio.Threading.Tasks;
    using Prism.AppModel;
    using Prism.Services;

    [CLSCompliant(false)]
    [CancelAsync(AttributePriority = 134217728, AttributeTargetMembers = "regex:^.+Async$")]
    public class PageDialogService : IPageDialogService
    {
        [TraceAsync(AttributePriority = AspectPriorities.TraceAsync)]
        public Task DisplayAlertAsync(string title, string message, string cancelButton)
        {
            // The delegate's task is returned as is, so awaiting it waits for the alert itself. A
            // null delegate fails here, not in the constructor.
            return _displayAlert(title, message, cancelButton);
        }

        public PageDialogService(Func<string, string, string, Task> displayAlert)
        {
            _displayAlert = displayAlert;
        }

        private readonly Func<string, string, string, Task> _displayAlert;
    }
}
