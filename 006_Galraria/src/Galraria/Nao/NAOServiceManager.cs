/*
 * Binds the wrapper's Java service class to a .NET Android Service, with JNI lookups through its
 * static peer-member table. Because of DoNotGenerateAcw, the Java class must already exist.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao
{
    /// <summary>
    /// The wrapper's Android service that hosts the NAO SDK; apps declare a subclass as their own service.
    /// </summary>
    [Register("com/soltelio/naosdkwrapper/NAOServiceManager", DoNotGenerateAcw = true)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("android")]
    public class NAOServiceManager : global::Android.App.Service
    {
        static readonly global::Java.Interop.JniPeerMembers _members =
            new XAPeerMembers("com/soltelio/naosdkwrapper/NAOServiceManager", typeof(NAOServiceManager));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Lets .NET code create an instance; the other constructor wraps an existing Java one.
        /// </summary>
        public NAOServiceManager()
        {
        }

        protected NAOServiceManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
        public override IBinder OnBind(Intent intent)
        {
            // A null binder tells Android that clients cannot bind to the service.
            return null;
        }
    }
}
