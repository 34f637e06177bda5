/*
 * Wraps a Java fragment that offers one action, clearing its results, next to the usual creation
 * path. Java reaches a managed override of clearResults through a cached native callback, and
 * managed code reaches the Java method through the static member table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support.Guide {
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpSearchFragment']"
	[global::Android.Runtime.Register ("syravo/support/guide/HelpSearchFragment", DoNotGenerateAcw=true)]
	public class HelpSearchFragment : global::AndroidX.Fragment.App.Fragment {

		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/HelpSearchFragment", typeof (HelpSearchFragment));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These name this class to the runtime; when the instance is a managed subclass,
		/// ClearResults calls this class's Java method non-virtually, so an override calling
		/// base.ClearResults does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HelpSearchFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_clearResults;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name given in the Register attribute when it registers
		/// clearResults; the delegate is made once and kept in cb_clearResults.
		/// </summary>
		static Delegate GetClearResultsHandler ()
		{
			if (cb_clearResults == null)
				cb_clearResults = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearResults);
			return cb_clearResults;
		}

		static void n_ClearResults (IntPtr jnienv, IntPtr native__this)
		{
			// Entry from Java: the incoming reference belongs to the Java caller, hence
			// DoNotTransfer, and the call goes to the managed, possibly overridden, ClearResults.
			global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpSearchFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ClearResults ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpSearchFragment']/method[@name='clearResults' and count(parameter)=0]"
		[Register ("clearResults", "()V", "GetClearResultsHandler")]
		public virtual unsafe void ClearResults ()
		{
			const string __id = "clearResults.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpSearchFragment']/constructor[@name='HelpSearchFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HelpSearchFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when Java made the object first; returning here avoids creating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
