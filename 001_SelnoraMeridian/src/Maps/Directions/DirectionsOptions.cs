/*
 * Wraps a Java directions-options object so that managed code can read and change its display
 * settings. Each property reads or writes a Java instance field through the shared static _members
 * table. Each method sends its arguments as JNI handles to the Java member named in its id string.
 * An instance comes from the copy constructor, from DefaultOptions or GetFromAttributes, or from
 * the runtime wrapping a Java object that already exists. The n_ callbacks run the other way: Java
 * calls them, they wrap the raw handles and call the virtual managed method, so an override in a
 * managed subclass runs.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsOptions", DoNotGenerateAcw=true)]
	public class DirectionsOptions : global::Java.Lang.Object, global::Java.IO.ISerializable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='DIRECTIONS_CALLOUT_COLOR']"
		[global::Android.Runtime.Register ("DIRECTIONS_CALLOUT_COLOR")]
		public int DirectionsCalloutColor {
			get { return _members.InstanceFields.GetInt32Value ("DIRECTIONS_CALLOUT_COLOR.I", this); }
			// There is no managed backing field, so the value goes straight into the Java object
			// and Java code sees it at once.
			set { _members.InstanceFields.SetValue ("DIRECTIONS_CALLOUT_COLOR.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='DIRECTIONS_INSTRUCTIONS_ON_TOP']"
		[global::Android.Runtime.Register ("DIRECTIONS_INSTRUCTIONS_ON_TOP")]
		public bool DirectionsInstructionsOnTop {
			// Z is the JNI type code for a Java boolean, so this field is read and written with
			// the boolean accessors, not the int ones.
			get { return _members.InstanceFields.GetBooleanValue ("DIRECTIONS_INSTRUCTIONS_ON_TOP.Z", this); }
			set { _members.InstanceFields.SetValue ("DIRECTIONS_INSTRUCTIONS_ON_TOP.Z", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='DIRECTIONS_INSTRUCTIONS_TEXT_COLOR']"
		[global::Android.Runtime.Register ("DIRECTIONS_INSTRUCTIONS_TEXT_COLOR")]
		public int DirectionsInstructionsTextColor {
			// This and the other colour settings are plain Java ints, so no conversion happens on
			// either side of the JNI boundary.
			get { return _members.InstanceFields.GetInt32Value ("DIRECTIONS_INSTRUCTIONS_TEXT_COLOR.I", this); }
			set { _members.InstanceFields.SetValue ("DIRECTIONS_INSTRUCTIONS_TEXT_COLOR.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='DIRECTIONS_SLIDE_COLOR']"
		[global::Android.Runtime.Register ("DIRECTIONS_SLIDE_COLOR")]
		public int DirectionsSlideColor {
			get { return _members.InstanceFields.GetInt32Value ("DIRECTIONS_SLIDE_COLOR.I", this); }
			set { _members.InstanceFields.SetValue ("DIRECTIONS_SLIDE_COLOR.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='END_ROUTE_BUTTON_COLOR']"
		[global::Android.Runtime.Register ("END_ROUTE_BUTTON_COLOR")]
		public int EndRouteButtonColor {
			// Each int field uses the same NAME.I id, so the name must match the Java field
			// exactly, including case and underscores.
			get { return _members.InstanceFields.GetInt32Value ("END_ROUTE_BUTTON_COLOR.I", this); }
			set { _members.InstanceFields.SetValue ("END_ROUTE_BUTTON_COLOR.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='END_ROUTE_BUTTON_TEXT_COLOR']"
		[global::Android.Runtime.Register ("END_ROUTE_BUTTON_TEXT_COLOR")]
		public int EndRouteButtonTextColor {
			get { return _members.InstanceFields.GetInt32Value ("END_ROUTE_BUTTON_TEXT_COLOR.I", this); }
			set { _members.InstanceFields.SetValue ("END_ROUTE_BUTTON_TEXT_COLOR.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='REORIENTATION_BANNER_COLOR']"
		[global::Android.Runtime.Register ("REORIENTATION_BANNER_COLOR")]
		public int ReorientationBannerColor {
			get { return _members.InstanceFields.GetInt32Value ("REORIENTATION_BANNER_COLOR.I", this); }
			set { _members.InstanceFields.SetValue ("REORIENTATION_BANNER_COLOR.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='ROUTE_OVERVIEW_BUTTON_COLOR']"
		[global::Android.Runtime.Register ("ROUTE_OVERVIEW_BUTTON_COLOR")]
		public int RouteOverviewButtonColor {
			get { return _members.InstanceFields.GetInt32Value ("ROUTE_OVERVIEW_BUTTON_COLOR.I", this); }
			set { _members.InstanceFields.SetValue ("ROUTE_OVERVIEW_BUTTON_COLOR.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/field[@name='ROUTE_OVERVIEW_BUTTON_TEXT_COLOR']"
		[global::Android.Runtime.Register ("ROUTE_OVERVIEW_BUTTON_TEXT_COLOR")]
		public int RouteOverviewButtonTextColor {
			// A new field would repeat this pattern: a property with a Register attribute and get
			// and set calls whose id pairs the Java name with its type code.
			get { return _members.InstanceFields.GetInt32Value ("ROUTE_OVERVIEW_BUTTON_TEXT_COLOR.I", this); }
			set { _members.InstanceFields.SetValue ("ROUTE_OVERVIEW_BUTTON_TEXT_COLOR.I", this, value); }
		}
		/// <summary>
		/// Comes from the peer type cached in _members, so every read returns the same class handle
		/// and does not look the class up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object code this class's own table, so it resolves members
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base machinery which Java class and managed
		/// type this binding layer stands for. Calls are then resolved against that layer and not
		/// against a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// the wrapper takes over the reference it is given.
		/// </summary>
		protected DirectionsOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/constructor[@name='DirectionsOptions' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.maps.directions.DirectionsOptions']]"
		[Register (".ctor", "(Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;)V", "")]
		public unsafe DirectionsOptions (global::Selnora.Meridian.Maps.Directions.DirectionsOptions fromOptions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already bound to this instance, so the
			// constructor stops rather than create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI signature takes one argument of this same class and returns void, which
			// matches the Java copy constructor.
			const string __id = "(Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;)V";
			// The argument block lives on the stack, so it is valid only for the duration of this
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is passed as IntPtr.Zero, which Java receives as a null reference.
			__args [0] = new JniArgumentValue ((fromOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fromOptions).Handle);
			// StartCreateInstance allocates the Java object. SetHandle binds it to this wrapper
			// before FinishCreateInstance runs the Java constructor, and TransferLocalRef gives
			// the wrapper ownership of the returned local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps fromOptions reachable until the JNI call has returned, so its handle cannot be
			// released while Java is still using it.
			GC.KeepAlive (fromOptions);
		}

		/// <summary>
		/// Holds the connector delegate. It stays null until Java first asks for the handler.
		/// </summary>
		static Delegate cb_fromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on FromAttributes names this method, which is how the runtime
		/// finds it. The delegate is built once and then reused.
		/// </summary>
		static Delegate GetFromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_fromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_ == null)
				cb_fromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_);
			return cb_fromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_;
		}

		/// <summary>
		/// Java enters here when it calls fromAttributes on a managed peer. DoNotTransfer is used
		/// because the JNI caller still owns all three incoming handles.
		/// </summary>
		static void n_FromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_attrs)
		{
			DirectionsOptions __this = global::Java.Lang.Object.GetObject<DirectionsOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Util.IAttributeSet attrs = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_attrs, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed subclass override of FromAttributes runs
			// instead of going straight back to Java.
			__this.FromAttributes (context, attrs);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/method[@name='fromAttributes' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register ("fromAttributes", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "GetFromAttributes_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
		public virtual unsafe void FromAttributes (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
		{
			// The id is the Java method name, a dot, then its JNI signature: a Context and an
			// AttributeSet are taken and nothing is returned.
			const string __id = "fromAttributes.(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// The call is made through the cached method id. No result comes back, so the work
			// happens only on the Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// One table per class, created when the type is initialised. It caches the Java class and
		/// every field and method id looked up by the id strings above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsOptions", typeof (DirectionsOptions));

		public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsOptions DefaultOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/method[@name='getDefaultOptions' and count(parameter)=0]"
			[Register ("getDefaultOptions", "()Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;", "")]
			get {
				const string __id = "getDefaultOptions.()Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;";
				try {
					 // The static call takes no arguments, so null is passed for the argument
					 // block. TransferLocalRef makes the new wrapper own the local reference Java
					 // returns.
					 return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsOptions> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/method[@name='getFromAttributes' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register ("getFromAttributes", "(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsOptions GetFromAttributes (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
		{
			// A static factory that builds an options object from a Context and an attribute set.
			// It differs from FromAttributes, which works on an existing instance.
			const string __id = "getFromAttributes.(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			try {
				 var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to the wrapper that GetObject produces.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// These calls sit in finally, so both arguments stay reachable even when the Java
				// call throws.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Cached connector for Set. It stays null until first requested, like the FromAttributes
		/// one.
		/// </summary>
		static Delegate cb_set_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_;
		#pragma warning disable 0169
		static Delegate GetSet_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_Handler ()
		{
			if (cb_set_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_ == null)
				cb_set_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_);
			return cb_set_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_;
		}

		/// <summary>
		/// Java enters here when it calls set on a managed peer. Both handles stay owned by the JNI
		/// caller.
		/// </summary>
		static void n_Set_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			DirectionsOptions __this = global::Java.Lang.Object.GetObject<DirectionsOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.DirectionsOptions options = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed override of Set receives the wrapped options.
			__this.Set (options);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsOptions']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.maps.directions.DirectionsOptions']]"
		[Register ("set", "(Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;)V", "GetSet_Lcom_arubanetworks_meridian_maps_directions_DirectionsOptions_Handler")]
		public virtual unsafe void Set (global::Selnora.Meridian.Maps.Directions.DirectionsOptions options)
		{
			const string __id = "set.(Lcom/arubanetworks/meridian/maps/directions/DirectionsOptions;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			// A null options argument reaches Java as a null reference. The handling of that null
			// is left to the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (options);
		}

	}
}
