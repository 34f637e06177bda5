/*
 * Routes process-wide unhandled exceptions and unobserved task exceptions to the tracer under the
 * Source type. The static constructor attaches both handlers, so they take effect the first time
 * the class is touched, and Enable only forces that touch early. A static constructor runs once,
 * so repeated Enable calls add no duplicate subscriptions.
 */
using System;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public static class ExceptionService
    {
        #region Methods

        static ExceptionService()
        {
            TaskSchedulerEx.UnobservedTaskException += OnTaskSchedulerUnobservedTaskException;
            AppDomain.CurrentDomain.UnhandledException += OnCurrentAppDomainUnhandledException;
        }

        public static void Enable()
        {
            // Forces the static constructor to initialize.
            // This is exposed so we can call Enable to preload the exception handling logic.
        }

        private static void OnCurrentAppDomainUnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            // Non-terminating exceptions are logged as Critical, and those ending the process as
            // Error.
            if (!e.IsTerminating)
            {
                Tracer.For<Source>().With((Exception)e.ExceptionObject).Critical($"Unhandled exception.");
            }
            else
            {
                Tracer.For<Source>().With((Exception)e.ExceptionObject).Error($"Unhandled exception.");
            }
        }

        private static void OnTaskSchedulerUnobservedTaskException(Object sender, UnobservedTaskExceptionEventArgs e)
        {
            if (!e.Observed)
            {
                var task = (Task)sender;
                Tracer.For<Source>().With(e.Exception).Critical($"Unobserved task exception for {task.Id}.");
                // The Observed check skips exceptions already handled, and marking this one
                // observed stops it being treated as unobserved any further.
                e.SetObserved();
            }
        }

        #endregion

        #region Inner Types

        [UsedImplicitly]
        private class Source
        {
        }

        #endregion
    }
}
