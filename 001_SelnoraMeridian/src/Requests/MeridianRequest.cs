/*
 * Abstract managed peer for a Java request type whose subclasses supply a tag and build the
 * underlying Volley request. Both abstract members are registered with connector handler names.
 * When Java calls getRequestTag or buildVolleyRequest on an object backed by a managed subclass,
 * the call reaches that subclass's override. The class also nests a peer for a Java enum of body
 * content types and an error-listener interface that declares no methods. The outer class and the
 * nested enum each keep their own peer-members table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='MeridianRequest']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/requests/MeridianRequest", DoNotGenerateAcw=true)]
	public abstract partial class MeridianRequest : global::Java.Lang.Object {
		/// <summary>
		/// Names only the outer Java class; the nested enum below has its own table, so lookups
		/// never cross between them.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/requests/MeridianRequest", typeof (MeridianRequest));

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

		protected MeridianRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each subclass must provide the tag; this getter is what a call to getRequestTag from
		/// Java reaches.
		/// </summary>
		protected abstract string RequestTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='MeridianRequest']/method[@name='getRequestTag' and count(parameter)=0]"
			[Register ("getRequestTag", "()Ljava/lang/String;", "GetGetRequestTagHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='MeridianRequest']/method[@name='buildVolleyRequest' and count(parameter)=0]"
		[Register ("buildVolleyRequest", "()Lcom/android/volley/Request;", "GetBuildVolleyRequestHandler")]
		protected abstract global::Volley.Request BuildVolleyRequest ();

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='MeridianRequest']/interface[@name='MeridianRequest.ErrorListener']"
		[Register ("com/sysanex/meridian/requests/MeridianRequest$ErrorListener", "", "Selnora.Meridian.Requests.MeridianRequest/IErrorListenerInvoker")]
		public partial interface IErrorListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='MeridianRequest.BodyContentType']"
		[global::Android.Runtime.Register ("com/sysanex/meridian/requests/MeridianRequest$BodyContentType", DoNotGenerateAcw=true)]
		public sealed partial class BodyContentType : global::Java.Lang.Enum {
			/// <summary>
			/// The JNI name uses the $ form for the nested Java enum, separate from the outer
			/// class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/requests/MeridianRequest$BodyContentType", typeof (BodyContentType));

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
			/// Internal: enum constants are wrapped from existing Java references, not created by
			/// callers.
			/// </summary>
			internal BodyContentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
