/*
 * Binds the wrapper's Java class of the same name for .NET on Android. Each abstract member maps
 * to a Java method through the name and JNI signature in its Register attribute. All JNI lookups
 * go through the one static peer-member table. DoNotGenerateAcw means no Java wrapper is
 * generated, so the Java class must already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao
{
    [Register("com/soltelio/naosdkwrapper/NAOServiceHandle", DoNotGenerateAcw = true)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("android")]
    public abstract class NAOServiceHandle : global::Java.Lang.Object
    {
        /// <summary>
        /// Hides the base class_ref with this class's JNI handle, taken from the peer-member table.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, reports this binding's Java class and .NET type to the
        /// Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java instance; transfer says who owns the JNI
        /// reference.
        /// </summary>
        protected NAOServiceHandle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract string ApiKey {
            [Register("getApiKey", "()Ljava/lang/String;", "")]
            get;
        }

        public abstract global::Galraria.Nao.NAOPowerMode PowerMode {
            [Register("getPowerMode", "()Lcom/galraria/naosdk/api/external/TPOWERMODE;", "")]
            get;
            [Register("setPowerMode", "(Lcom/galraria/naosdk/api/external/TPOWERMODE;)V", "")]
            set;
        }

        [Register("start", "()Z", "")]
        public abstract bool Start();

        [Register("stop", "()V", "")]
        public abstract void Stop();

        [Register("synchronizeData", "(Lcom/galraria/naosdk/api/external/NAOSyncListener;)V", "")]
        public abstract void SynchronizeData(global::Galraria.Nao.INAOSyncListener listener);

        /// <summary>
        /// Keyed by the same JNI class name as the Register attribute on the class.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =
            new XAPeerMembers("com/soltelio/naosdkwrapper/NAOServiceHandle", typeof(NAOServiceHandle));
    };
}
