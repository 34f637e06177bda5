/*
 * Binds the Java class com/syravo/service/Header in the global namespace, supplying only the peer
 * lookups and the wrapping constructor; being partial, it can gain members elsewhere.
 */
using System;
using Android.Runtime;
using Java.Interop;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syravo.service']/class[@name='Header']"
[global::Android.Runtime.Register ("com/syravo/service/Header", DoNotGenerateAcw=true)]
public partial class Header : global::Java.Lang.Object {
	/// <summary>
	/// Built from the JNI class name and the managed type; the overrides below read it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravo/service/Header", typeof (Header));

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected Header (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
}
