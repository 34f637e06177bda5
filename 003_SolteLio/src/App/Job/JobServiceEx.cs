/*
 * Job service base that creates a child container scope in OnCreate, resolves through it and
 * disposes it in OnDestroy; static helpers reach the job scheduler and build component names for
 * job services from the application context.
 */
using System;

using Android.App;
using Android.App.Job;
using Android.Content;

using SolteLio.Content;
using SolteLio.UI;

namespace SolteLio.App.Job
{
    public abstract class JobServiceEx : JobService
    {
        private IUIContainerScope _containerScope;

        /// <summary>
        /// Looked up from the application context on each access, not cached.
        /// </summary>
        protected static JobScheduler JobScheduler => (JobScheduler)global::Android.App.Application.Context.GetSystemService("jobscheduler");

        protected static ComponentName GetComponentName<T>()
            where T : global::Android.App.Service
        {
            return global::Android.App.Application.Context.GetComponentNameForJob<T>();
        }

        protected static ComponentName GetComponentName([NotNull] Type type)
        {
            return global::Android.App.Application.Context.GetComponentNameForJob(type);
        }

        public override void OnCreate()
        {
            base.OnCreate();

            _containerScope = UIContainerScope.CreateChild();
        }

        public override void OnDestroy()
        {
            // The empty using block exists only to dispose the scope, and it skips the scope if
            // OnCreate never set it.
            using (_containerScope)
            {
            }

            base.OnDestroy();
        }

        #region IUIContainerModuleResolver

        protected T Resolve<T>() => _containerScope!.Resolve<T>();

        #endregion IUIContainerModuleResolver
    }
}
