using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/MapImageRequest", DoNotGenerateAcw=true)]
	public sealed class MapImageRequest : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/field[@name='Type' and @abstract='false' and @native='false' and @synchronized='false' and @static='false' and @final='false' and @deprecated='not deprecated' and @visibility='public']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/MapImageRequest$Type", DoNotGenerateAcw=true)]
		public sealed class Type : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/field[@name='Type']/field[@name='BITMAP' and @abstract='false' and @native='false' and @synchronized='false' and @static='true' and @final='true' and @deprecated='not deprecated' and @visibility='public']"
			[Register ("BITMAP")]
			public static global::Selnora.Meridian.Requests.MapImageRequest.Type Bitmap {
				get {
					// Each read asks Java for the static field again; nothing is cached on the
					// managed side, so callers in hot paths may keep the result.
					var __v = _members.StaticFields.GetObjectValue ("BITMAP.Lcom/arubanetworks/meridian/requests/MapImageRequest$Type;");
					// TransferLocalRef hands the field's local reference to the peer lookup, which
					// releases it.
					global::Selnora.Meridian.Requests.MapImageRequest.Type __obj = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MapImageRequest.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					return __obj;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/field[@name='Type']/field[@name='SVG' and @abstract='false' and @native='false' and @synchronized='false' and @static='true' and @final='true' and @deprecated='not deprecated' and @visibility='public']"
			[Register ("SVG")]
			public static global::Selnora.Meridian.Requests.MapImageRequest.Type Svg {
				get {
					// The key must match the Java field name and type descriptor exactly, as with
					// BITMAP, or the lookup fails at run time.
					var __v = _members.StaticFields.GetObjectValue ("SVG.Lcom/arubanetworks/meridian/requests/MapImageRequest$Type;");
					global::Selnora.Meridian.Requests.MapImageRequest.Type __obj = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MapImageRequest.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					return __obj;
				}
			}
			/// <summary>
			/// Hides Java.Lang.Enum's class_ref so this nested type reports the
			/// MapImageRequest$Type class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base class at the nested type's own member cache, not the outer class's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Tells the runtime this binding type is where virtual versus non-virtual dispatch is
			/// decided.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// This constructor is provided to allow derived types to create instances via some other means.
			// Rather than calling JNI-y / Android-y code to create the instance.
			//
			internal Type (IntPtr javaReference, JniHandleOwnership transfer)
					: base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/field[@name='Type']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/arubanetworks/meridian/requests/MapImageRequest$Type;", "")]
			public static unsafe global::Selnora.Meridian.Requests.MapImageRequest.Type ValueOf (string name)
			{
				// The Java string is a local reference and is deleted in the finally, even when
				// valueOf throws. Java's Enum.valueOf is case-sensitive: "BITMAP" succeeds but
				// "bitmap" throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// Same layout as stackalloc JniArgumentValue[1]: one argument slot on the
					// stack.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/arubanetworks/meridian/requests/MapImageRequest$Type;", __args);
					// The local reference returned by valueOf is released once the managed peer is
					// found or created.
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MapImageRequest.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/field[@name='Type']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/arubanetworks/meridian/requests/MapImageRequest$Type;", "")]
			public static unsafe global::Selnora.Meridian.Requests.MapImageRequest.Type[] Values ()
			{
				// Java's values() returns a fresh array, and GetArray copies it into a new managed
				// array, so changing the result touches no shared state.
				return (global::Selnora.Meridian.Requests.MapImageRequest.Type[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/arubanetworks/meridian/requests/MapImageRequest$Type;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Selnora.Meridian.Requests.MapImageRequest.Type));
			}
			/// <summary>
			/// Declared after the members that use it, but the type initializer sets it before any
			/// static member of Type runs.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/MapImageRequest$Type", typeof (Type));
		}

		/// <summary>
		/// The outer class's own member cache. It is distinct from the nested Type's field of the
		/// same name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/MapImageRequest", typeof (MapImageRequest));

		/// <summary>
		/// Hides Java.Lang.Object's class_ref so this returns MapImageRequest's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this binding's Java and managed types for
		/// dispatch decisions.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is provided to allow derived types to create instances via some other means.
		// Rather than calling JNI-y / Android-y code to create the instance.
		//
		internal MapImageRequest (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		public unsafe bool HasCache {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/method[@name='hasCache' and count(parameter)=0]"
			[Register ("hasCache", "()Z", "")]
			get {
				// Not stored on the managed side; every read calls Java hasCache.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("hasCache.()Z", this, null);
			}
		}

		public unsafe global::Java.IO.File ImageFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/method[@name='getImageFile' and count(parameter)=0]"
			[Register ("getImageFile", "()Ljava/io/File;", "")]
			get {
				// A Java null file comes back as null; the returned local reference is released
				// after wrapping.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getImageFile.()Ljava/io/File;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapImageRequest']/method[@name='buildRequest' and count(parameter)=0]"
		[Register ("buildRequest", "()Lcom/arubanetworks/meridian/requests/MeridianRequest;", "")]
		public unsafe global::Selnora.Meridian.Requests.MeridianRequest BuildRequest ()
		{
			// Every call invokes Java buildRequest again and wraps whatever it returns as a
			// MeridianRequest peer.
			return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianRequest> (_members.InstanceMethods.InvokeAbstractObjectMethod ("buildRequest.()Lcom/arubanetworks/meridian/requests/MeridianRequest;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
