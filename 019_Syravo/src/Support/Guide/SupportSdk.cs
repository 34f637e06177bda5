/*
 * Wraps a Java activity so managed code can call it and override it through JNI. Each instance
 * method packs its arguments into a stack array of JniArgumentValue and calls the Java method
 * through the shared _members table. The static Builder overloads do the same for Java's static
 * builder methods and wrap the returned reference. For onItemClick, showContactSyravo and
 * showLoadingErrorState, Register names a handler getter that builds and caches a delegate. Java
 * calls into the matching n_ method, which looks up the managed peer and dispatches to the virtual
 * method so that a managed override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support.Guide {
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']"
	[global::Android.Runtime.Register ("syravo/support/guide/ViewArticleActivity", DoNotGenerateAcw=true)]
	public class ViewArticleActivity : global::AndroidX.AppCompat.App.AppCompatActivity, global::Android.Widget.AdapterView.IOnItemClickListener {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/constructor[@name='ViewArticleActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ViewArticleActivity () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already bound to this object, so the
			// constructor returns rather than create a second one.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// The JNI signature of the no-argument constructor is the key for both the start and
			// the finish calls.
			const string __id = "()V";
			// Passing the runtime type lets a managed subclass be created as its own Java class
			// rather than as this one.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is bound before FinishCreateInstance so that the constructor call runs on
			// a peer already tied to this object.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='builder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("builder", "()Lsyravo/support/guide/ArticleConfiguration$Builder;", "")]
		public unsafe static global::Syravo.Support.Guide.ArticleConfiguration.Builder? Builder ()
		{
			// The id is the Java name, a dot, then the signature: no arguments, returning an
			// ArticleConfiguration.Builder.
			const string __id = "builder.()Lsyravo/support/guide/ArticleConfiguration$Builder;";
			try {
				// TransferLocalRef hands the returned local reference to the wrapper; a null Java
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='builder' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("builder", "(J)Lsyravo/support/guide/ArticleConfiguration$Builder;", "")]
		public unsafe static global::Syravo.Support.Guide.ArticleConfiguration.Builder? Builder (long p0)
		{
			const string __id = "builder.(J)Lsyravo/support/guide/ArticleConfiguration$Builder;";
			try {
				// One slot holds the long, which is passed as the JNI type J.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='builder' and count(parameter)=1 and parameter[1][@type='syravo.support.Article']]"
		[global::Android.Runtime.Register ("builder", "(Lsyravo/support/Article;)Lsyravo/support/guide/ArticleConfiguration$Builder;", "")]
		public unsafe static global::Syravo.Support.Guide.ArticleConfiguration.Builder? Builder (global::Syravo.Support.Article? p0)
		{
			const string __id = "builder.(Lsyravo/support/Article;)Lsyravo/support/guide/ArticleConfiguration$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null article is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps p0 reachable until the Java call returns, so its handle in
				// __args stays valid throughout the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Holds the delegate that the handler getter builds on its first call and returns on later
		/// calls.
		/// </summary>
		static Delegate? cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
#pragma warning disable 0169
		/// <summary>
		/// The name matches the third Register argument on OnItemClick, which is how the runtime
		/// finds this getter when it binds the native method.
		/// </summary>
		static Delegate GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
		{
			if (cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
				cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIJ_V) n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ);
			return cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		}

		/// <summary>
		/// Java enters here with the JNI environment and receiver first, then the four Java
		/// arguments; the int and the long arrive unconverted.
		/// </summary>
		static void n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native__p0, IntPtr native__p1, int p2, long p3)
		{
			// DoNotTransfer leaves these references with the JNI call frame, so the wrappers do
			// not take ownership of them.
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ViewArticleActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native__p0, JniHandleOwnership.DoNotTransfer)!;
			var __p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native__p1, JniHandleOwnership.DoNotTransfer)!;
			// Virtual dispatch runs a managed override when one exists, otherwise this class's
			// method, which calls back into Java.
			__this.OnItemClick (__p0, __p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='onItemClick' and count(parameter)=4 and parameter[1][@type='android.widget.AdapterView'] and parameter[2][@type='android.view.View'] and parameter[3][@type='int'] and parameter[4][@type='long']]"
		[global::Android.Runtime.Register ("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
		public virtual unsafe void OnItemClick (global::Android.Widget.AdapterView? p0, global::Android.Views.View? p1, int p2, long p3)
		{
			const string __id = "onItemClick.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V";
			try {
				// The four slots follow the order in the signature: two object references, an int,
				// then a long.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Null views are sent to Java as null references.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The shared members table chooses between a virtual and a non-virtual Java call,
				// based on the threshold type and class declared below.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until Java returns, so their handles in __args stay
				// valid.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for showContactSyravo in the same way as the onItemClick cache.
		/// </summary>
		static Delegate? cb_showContactSyravo;
#pragma warning disable 0169
		static Delegate GetShowContactSyravoHandler ()
		{
			if (cb_showContactSyravo == null)
				cb_showContactSyravo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowContactSyravo);
			return cb_showContactSyravo;
		}

		/// <summary>
		/// Receives only the environment and the receiver, because the Java method takes no
		/// arguments.
		/// </summary>
		static void n_ShowContactSyravo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ViewArticleActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs a managed override of ShowContactSyravo when Java calls showContactSyravo.
			__this.ShowContactSyravo ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='showContactSyravo' and count(parameter)=0]"
		[global::Android.Runtime.Register ("showContactSyravo", "()V", "GetShowContactSyravoHandler")]
		public virtual unsafe void ShowContactSyravo ()
		{
			const string __id = "showContactSyravo.()V";
			try {
				// Passes null as the argument pointer, since the signature ()V takes no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for showLoadingErrorState, built on the first call to its getter.
		/// </summary>
		static Delegate? cb_showLoadingErrorState_I;
#pragma warning disable 0169
		static Delegate GetShowLoadingErrorState_IHandler ()
		{
			if (cb_showLoadingErrorState_I == null)
				cb_showLoadingErrorState_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ShowLoadingErrorState_I);
			return cb_showLoadingErrorState_I;
		}

		/// <summary>
		/// The int argument arrives unchanged from Java and is handed on directly.
		/// </summary>
		static void n_ShowLoadingErrorState_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ViewArticleActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowLoadingErrorState (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='showLoadingErrorState' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("showLoadingErrorState", "(I)V", "GetShowLoadingErrorState_IHandler")]
		public virtual unsafe void ShowLoadingErrorState (int p0)
		{
			const string __id = "showLoadingErrorState.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 goes to Java as a plain int; nothing here gives its values a meaning.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this type; every method id above is resolved against it, so
		/// the name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/ViewArticleActivity", typeof (ViewArticleActivity));
		/// <summary>
		/// Exposes the Java class handle to the rest of this assembly.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Base-class calls use this table, so ids resolve against this Java class rather than
			// a parent.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The runtime compares the threshold class and type with the object's own to decide
			// whether a call needs virtual or non-virtual dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether the wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected ViewArticleActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

internal delegate IntPtr _JniMarshal_PPJL_L (IntPtr p0, IntPtr p1, long p2, IntPtr p3);
/// <summary>
/// Matches the shape of n_OnItemClick: environment, receiver, two references, an int and a long,
/// returning nothing.
/// </summary>
internal delegate void _JniMarshal_PPLLIJ_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, long p5);
