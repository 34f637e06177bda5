/*
 * Exposes a Java class to managed code as a peer, with each member forwarding to the Java object
 * through JNI. One shared static peer-members table resolves the Java class and finds its methods
 * by name-and-signature keys. The property getters call the Java method virtually on this object.
 * They then turn the returned local reference into a managed string or peer, which consumes that
 * reference. The static factory first turns its string argument into a Java string, then frees
 * that string after the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Editor {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.editor']/class[@name='EditorKey']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/editor/EditorKey", DoNotGenerateAcw=true)]
	public class EditorKey : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared by every member below, it ties this peer to its Java class by JNI name and looks
		/// up each method by the key string passed to it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/editor/EditorKey", typeof (EditorKey));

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

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the handle's
		/// reference.
		/// </summary>
		protected EditorKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe string Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.editor']/class[@name='EditorKey']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				// Virtual dispatch, so an override of getId in a Java subclass is the one that
				// runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the conversion, which
				// releases it after copying out the characters.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey Parent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.editor']/class[@name='EditorKey']/method[@name='getParent' and count(parameter)=0]"
			[Register ("getParent", "()Lcom/sysanex/meridian/editor/EditorKey;", "")]
			get {
				const string __id = "getParent.()Lcom/sysanex/meridian/editor/EditorKey;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Gives back the managed peer for the returned Java object and takes over its
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.editor']/class[@name='EditorKey']/method[@name='forApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("forApp", "(Ljava/lang/String;)Lcom/sysanex/meridian/editor/EditorKey;", "")]
		public static unsafe global::Selnora.Meridian.Editor.EditorKey ForApp (string appId)
		{
			const string __id = "forApp.(Ljava/lang/String;)Lcom/sysanex/meridian/editor/EditorKey;";
			// This method owns the new Java string's local reference, so the finally block frees
			// it whether or not the call throws.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				// One argument slot on the stack, matching the single String parameter in the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
			}
		}
	}
}
