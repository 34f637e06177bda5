/*
 * Wraps a Java activity that shows an article, takes list item clicks and can switch to a contact
 * screen or an error state. A static member table holds the Java class reference and method IDs
 * for every call. Each virtual Java method is paired with a cached native callback, so Java
 * calling it runs any managed override, while the managed method calls back into Java. Two static
 * Builder overloads return an article configuration builder, with or without an article ID.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support.Guide {
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']"
	[global::Android.Runtime.Register ("syravo/support/guide/ViewArticleActivity", DoNotGenerateAcw=true)]
	public class ViewArticleActivity : global::AndroidX.AppCompat.App.AppCompatActivity, global::Android.Widget.AdapterView.IOnItemClickListener {

		/// <summary>
		/// Keyed by the Java class name; all constructor, virtual and static calls below look up
		/// their method IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/ViewArticleActivity", typeof (ViewArticleActivity));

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
		/// Used by the runtime to wrap an activity that Android created in Java; the reference is
		/// taken over or not as transfer says.
		/// </summary>
		protected ViewArticleActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/constructor[@name='ViewArticleActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ViewArticleActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when Java made the object first; creating another Java object here would give
			// this wrapper a second one.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// StartCreateInstance and FinishCreateInstance together create the Java object and run
			// its no-argument constructor; in between, this wrapper takes over the local
			// reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the onItemClick callback; it stays null until the runtime first asks
		/// for it.
		/// </summary>
		static Delegate? cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
#pragma warning disable 0169
		static Delegate GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
		{
			// Created once; JNINativeWrapper.CreateDelegate wraps the static handler so exceptions
			// are handled at the native boundary.
			if (cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
				cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, long>) n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ);
			return cb_onItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		}

		/// <summary>
		/// Parameters mirror the JNI signature (AdapterView, View, I, J): position and id arrive as
		/// plain values, the two objects as raw references.
		/// </summary>
		static void n_OnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent, IntPtr native_view, int position, long id)
		{
			global::Syravo.Support.Guide.ViewArticleActivity __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ViewArticleActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Parent and view are looked up without taking over their references, which stay owned
			// by the Java caller; a null reference yields null.
			global::Android.Widget.AdapterView? parent = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native_parent, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual method, so a managed subclass override handles clicks that
			// start in Java.
			__this.OnItemClick (parent!, view!, position, id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='onItemClick' and count(parameter)=4 and parameter[1][@type='android.widget.AdapterView'] and parameter[2][@type='android.view.View'] and parameter[3][@type='int'] and parameter[4][@type='long']]"
		[Register ("onItemClick", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "GetOnItemClick_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
		public virtual unsafe void OnItemClick (global::Android.Widget.AdapterView parent, global::Android.Views.View view, int position, long id)
		{
			const string __id = "onItemClick.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V";
			// Four slots in signature order; null objects become null references.
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
			__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [2] = new JniArgumentValue (position);
			__args [3] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps parent and view alive until the Java call returns, so their handles stay valid
			// during it.
			GC.KeepAlive (parent);
			GC.KeepAlive (view);
		}

		static Delegate? cb_showContactSyravo;
#pragma warning disable 0169
		static Delegate GetShowContactSyravoHandler ()
		{
			// Same caching pattern as the item click handler, for the no-argument contact method.
			if (cb_showContactSyravo == null)
				cb_showContactSyravo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowContactSyravo);
			return cb_showContactSyravo;
		}

		static void n_ShowContactSyravo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this activity belongs to the Java caller.
			global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ViewArticleActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ShowContactSyravo ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='showContactSyravo' and count(parameter)=0]"
		[Register ("showContactSyravo", "()V", "GetShowContactSyravoHandler")]
		public virtual unsafe void ShowContactSyravo ()
		{
			const string __id = "showContactSyravo.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_showLoadingErrorState_I;
#pragma warning disable 0169
		static Delegate GetShowLoadingErrorState_IHandler ()
		{
			if (cb_showLoadingErrorState_I == null)
				cb_showLoadingErrorState_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ShowLoadingErrorState_I);
			return cb_showLoadingErrorState_I;
		}

		/// <summary>
		/// snackbarText arrives as a Java int and reaches the managed method unchanged.
		/// </summary>
		static void n_ShowLoadingErrorState_I (IntPtr jnienv, IntPtr native__this, int snackbarText)
		{
			global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ViewArticleActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ShowLoadingErrorState (snackbarText);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='showLoadingErrorState' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("showLoadingErrorState", "(I)V", "GetShowLoadingErrorState_IHandler")]
		public virtual unsafe void ShowLoadingErrorState (int snackbarText)
		{
			const string __id = "showLoadingErrorState.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (snackbarText);
			// Like the other virtual calls, this reaches this class's Java implementation directly
			// when made from a managed subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Lsyravo/support/guide/ArticleConfiguration$Builder;", "")]
		public unsafe static global::Syravo.Support.Guide.ArticleConfiguration.Builder? Builder ()
		{
			const string __id = "builder.()Lsyravo/support/guide/ArticleConfiguration$Builder;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The wrapper takes over the returned builder reference; a null result gives null.
			return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ViewArticleActivity']/method[@name='builder' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("builder", "(J)Lsyravo/support/guide/ArticleConfiguration$Builder;", "")]
		public unsafe static global::Syravo.Support.Guide.ArticleConfiguration.Builder? Builder (long articleId)
		{
			const string __id = "builder.(J)Lsyravo/support/guide/ArticleConfiguration$Builder;";
			var __args = stackalloc JniArgumentValue [1];
			// articleId is passed as a Java long, matching J in the signature.
			__args [0] = new JniArgumentValue (articleId);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
