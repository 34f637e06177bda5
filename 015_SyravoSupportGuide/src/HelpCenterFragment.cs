/*
 * Exposes a Java fragment class to managed code so it can be created and handed to the Android
 * fragment APIs. A static member table holds the Java class reference and method IDs that every
 * call here uses. An instance comes either from the public constructor, which builds a new Java
 * object, or from NewInstance, where Java builds one from a configuration object and the managed
 * wrapper for it is returned.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support.Guide {
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterFragment']"
	[global::Android.Runtime.Register ("syravo/support/guide/HelpCenterFragment", DoNotGenerateAcw=true)]
	public class HelpCenterFragment : global::AndroidX.Fragment.App.Fragment {

		// Metadata.xml XPath field reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterFragment']/field[@name='LOG_TAG']"
		[Register ("LOG_TAG")]
		public const string LogTag = (string) "HelpCenterFragment";

		/// <summary>
		/// Looked up by Java class name; this one table serves the class handle, object creation
		/// and the static newInstance call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/HelpCenterFragment", typeof (HelpCenterFragment));

		internal new static IntPtr class_ref {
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the passed reference.
		/// </summary>
		protected HelpCenterFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterFragment']/constructor[@name='HelpCenterFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HelpCenterFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object first and the runtime is now
			// building its managed peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Passing GetType() lets a managed subclass create its own Java class;
			// TransferLocalRef makes this wrapper take over the new local reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterFragment']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='syravo.support.guide.HelpCenterConfiguration']]"
		[Register ("newInstance", "(Lsyravo/support/guide/HelpCenterConfiguration;)Lsyravo/support/guide/HelpCenterFragment;", "")]
		public unsafe static global::Syravo.Support.Guide.HelpCenterFragment? NewInstance (global::Syravo.Support.Guide.HelpCenterConfiguration helpCenterUiConfig)
		{
			const string __id = "newInstance.(Lsyravo/support/guide/HelpCenterConfiguration;)Lsyravo/support/guide/HelpCenterFragment;";
			var __args = stackalloc JniArgumentValue [1];
			// A null configuration is sent to Java as a null reference rather than failing here.
			__args [0] = new JniArgumentValue ((helpCenterUiConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) helpCenterUiConfig).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The wrapper takes over the returned local reference; a null Java result gives null.
			var __r = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the configuration wrapper alive until the Java call returns, so its handle
			// cannot be released while Java uses it.
			GC.KeepAlive (helpCenterUiConfig);
			return __r;
		}
	}
}
