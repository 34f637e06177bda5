/*
 * Binds a serializable Java class that holds request parameters as string keys and values; .NET
 * code can create it, read the parameters as a dictionary and clear them. Reading makes a virtual
 * Java call whose HashMap result is wrapped as an IDictionary. A managed subclass can override
 * Parameters or ClearParameters, and the handler methods then route Java's calls to those
 * overrides, converting a managed dictionary back into a Java map.
 */
using Android.Runtime;
using Android.Util;
using Java.Interop;
using System;
using System.Collections.Generic;
using Java.IO;
using Java.Lang;


using System.Collections.Generic;
using Android.Runtime;
namespace Selnora.Meridian.Requests {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='RequestParameterGroup']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/RequestParameterGroup", DoNotGenerateAcw=true)]
	public class RequestParameterGroup : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Per-class cache of the Java class reference and the method IDs used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/RequestParameterGroup", typeof (RequestParameterGroup));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java object without creating a new one; protected so managed
		/// subclasses can chain to it.
		/// </summary>
		protected RequestParameterGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='RequestParameterGroup']/constructor[@name='RequestParameterGroup' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RequestParameterGroup () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creates the Java object: allocate it for the runtime type, take the local reference,
			// then run the no-argument Java constructor.
			const string __id = "()V";

			// A non-zero handle means the wrapper is being built for an existing Java object;
			// creating another would leave two Java objects behind one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Built the first time the runtime asks for the handler, then reused for every Java call.
		/// </summary>
		static Delegate cb_getParameters;
#pragma warning disable 0169
		static Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParameters);
			return cb_getParameters;
		}

		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Requests.RequestParameterGroup __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.RequestParameterGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts whatever dictionary the managed override returns into a Java map local
			// reference for the Java caller.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Parameters);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='RequestParameterGroup']/method[@name='getParameters' and count(parameter)=0]"
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Parameters {
			[Register ("getParameters", "()Ljava/util/HashMap;", "GetGetParametersHandler")]
			get {
				const string __id = "getParameters.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned HashMap as a dictionary of strings and takes over its local
				// reference; a null map gives null.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate cb_clearParameters;
#pragma warning disable 0169
		static Delegate GetClearParametersHandler ()
		{
			if (cb_clearParameters == null)
				cb_clearParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearParameters);
			return cb_clearParameters;
		}

		/// <summary>
		/// The this handle is borrowed, hence DoNotTransfer; the managed override then does the
		/// clearing.
		/// </summary>
		static void n_ClearParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Requests.RequestParameterGroup __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.RequestParameterGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearParameters ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='RequestParameterGroup']/method[@name='clearParameters' and count(parameter)=0]"
		[Register ("clearParameters", "()V", "GetClearParametersHandler")]
		protected virtual unsafe void ClearParameters ()
		{
			const string __id = "clearParameters.()V";
			// The call has no arguments and no result, so there is no argument array and nothing
			// to keep alive.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
