/*
 * Forwards OnReceive to the Java class syravo/support/DeepLinkingBroadcastReceiver. The override
 * packs the context and intent as JNI arguments and calls the Java method through the shared
 * member table, which looks methods up by name and JNI signature.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support {

	[global::Android.Runtime.Register ("syravo/support/DeepLinkingBroadcastReceiver", DoNotGenerateAcw=true)]
	public class DeepLinkingBroadcastReceiver : global::Android.Content.BroadcastReceiver {
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/DeepLinkingBroadcastReceiver", typeof (DeepLinkingBroadcastReceiver));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DeepLinkingBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public override unsafe void OnReceive (global::Android.Content.Context context, global::Android.Content.Intent intent)
		{
			// Java name plus JNI signature; it must match the Register attribute above, or the
			// method lookup fails.
			const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or intent is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the Java call returns, so their
				// handles stay valid throughout it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (intent);
			}
		}
	}
}
