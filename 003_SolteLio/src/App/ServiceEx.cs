/*
 * Service base that creates a child container scope in OnCreate and disposes it in OnDestroy;
 * Resolve goes through that scope, so it works only between the two.
 */
#nullable enable


using Android.Content.PM;
using Android.OS;

using SolteLio.Globalization;
using SolteLio.UI;

using Java.Interop;

using Resource = Android.Resource;

namespace SolteLio.App
{
    public abstract class ServiceEx : Android.App.Service
    {
        #region Fields

        private IUIContainerScope? _containerScope;

        #endregion Fields

        #region Service

        public override void OnCreate()
        {
            base.OnCreate();

            _containerScope = UIContainerScope.CreateChild();
        }

        public override void OnDestroy()
        {
            // Empty block: the using only disposes the scope and skips a null one.
            using (_containerScope)
            {
            }

            base.OnDestroy();
        }
        #endregion

        #region IUIContainerModuleResolver

        protected T Resolve<T>() => _containerScope!.Resolve<T>();

        #endregion IUIContainerModuleResolver
    }
}
