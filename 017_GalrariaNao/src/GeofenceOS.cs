/*
 * Wraps a Java object of the class com/galraria/naosdk/api/GeofenceOS so managed code can create
 * one and read its values. The public constructor turns its two strings into JNI local references,
 * builds the Java object through the shared _members table and adopts the returned handle. Each
 * property getter then calls the matching Java getter through the same table, using the getter's
 * name-and-signature id. No value is kept on the managed side, so every property read is a fresh
 * JNI call into the Java instance.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']"
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/GeofenceOS", DoNotGenerateAcw=true)]
	public sealed class GeofenceOS : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle of the bound Java class, taken from the peer type that _members
		/// resolved from the class name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the same _members table through the virtual property the Java.Interop runtime
		/// reads for this object's class and method lookups.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012: Use CSharpImplementation attribute", Justification = "Generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from _members, so the Java class handle and the managed type
		/// reported to the base class describe the same binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells the base whether it takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		internal GeofenceOS (IntPtr javaReference, JniHandleOwnership transfer) : base (
			javaReference, 
			transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/constructor[@name='GeofenceOS' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;FFII)V", "")]
		public unsafe GeofenceOS (int p0, string? p1, string? p2, float p3, float p4, int p5, int p6)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this managed object is already tied to a Java instance, so
			// the constructor stops rather than creating a second one.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// The strings become JNI local references before the argument block is built, because
			// the argument slots carry references, not managed strings.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Seven slots in the order the JNI signature lists them: int, String, String,
				// float, float, int, int; any change in order or count must also be made in all
				// three signature strings.
				var __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				// Creates the Java instance for the runtime type with the constructor matching the
				// signature; the class is sealed, so that type is GeofenceOS.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;FFII)V", this.GetType (), __args);
				// TransferLocalRef makes this wrapper take ownership of the local reference
				// returned above.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs with the same arguments and works on this wrapper's handle, which is why it
				// comes after SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;FFII)V", this, __args);
			} finally {
				// Freed in finally so the two string references are released even when
				// StartCreateInstance or FinishCreateInstance throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Member table keyed by the JNI class name; every lookup in this class goes through it, so
		/// the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/GeofenceOS", typeof (GeofenceOS));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/field[@name='code']"
		public unsafe string? Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/method[@name='getCode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCode", "()Ljava/lang/String;", "")]
			get {
				// The lookup key is the Java method name, a dot, then its JNI signature; it is
				// resolved when the getter runs, not at build time.
				const string __id = "getCode.()Ljava/lang/String;";
						
				// Calls getCode through the instance's Java class and receives a local reference
				// to the Java string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release that local reference once the text is
				// copied into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/field[@name='lat']"
		public unsafe float Lat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/method[@name='getLat' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLat", "()F", "")]
			get {
				const string __id = "getLat.()F";
						
				// The Single call returns the Java float directly, so there is no reference to
				// release; Lon below works the same way.
				return _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/field[@name='locationTimeout']"
		public unsafe int LocationTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/method[@name='getLocationTimeout' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLocationTimeout", "()I", "")]
			get {
				const string __id = "getLocationTimeout.()I";
						
				// The Java int comes back as is; Radius and SiteId below use the same call.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/field[@name='lon']"
		public unsafe float Lon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/method[@name='getLon' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLon", "()F", "")]
			get {
				const string __id = "getLon.()F";
						
				return _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/field[@name='name']"
		public unsafe string? Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/method[@name='getName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
						
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Same conversion as Code: GetString copies the text and releases the returned
				// local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/field[@name='radius']"
		public unsafe int Radius {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/method[@name='getRadius' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRadius", "()I", "")]
			get {
				const string __id = "getRadius.()I";
						
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/field[@name='siteId']"
		public unsafe int SiteId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='GeofenceOS']/method[@name='getSiteId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSiteId", "()I", "")]
			get {
				const string __id = "getSiteId.()I";
						
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}
	}
}
