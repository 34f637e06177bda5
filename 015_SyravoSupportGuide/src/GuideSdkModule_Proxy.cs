/*
 * Binds a Java class whose only callable member is a static factory: NewInstance calls the Java
 * newInstance method through the shared peer-members table and wraps the returned object.
 */
using System;
using Android.Runtime;

namespace Syravo.Support.Guide {
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='GuideSdkModule.Proxy']"
	[global::Android.Runtime.Register ("syravo/support/guide/GuideSdkModule_Proxy", DoNotGenerateAcw=true)]
	public sealed class GuideSdkModule_Proxy : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/guide/GuideSdkModule_Proxy", typeof (global::Syravo.Support.Guide.GuideSdkModule_Proxy));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Required to implement interface")]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Required to implement interface")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		internal static new global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// The class is sealed and this constructor is internal, so code outside this assembly
		/// cannot subclass it or construct it.
		/// </summary>
		internal GuideSdkModule_Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='GuideSdkModule.Proxy']/method[@name='newInstance' and count(parameter)=0]"
		[global::Android.Runtime.Register ("newInstance", "()Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object NewInstance ()
		{
			// A static call needs no instance or arguments. The result is typed only as
			// Java.Lang.Object, so callers must convert it themselves.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.()Ljava/lang/Object;", null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
