/*
 * Binds the Java class net/velvolor/jumpingbeans/JumpingBeans and its nested Builder to managed
 * wrappers that forward each call through JNI. A caller starts with the static With, which passes
 * a TextView to Java and wraps the Builder it returns. Each Builder setter calls the Java method
 * of the same name and wraps the Builder it returns, so calls can be chained. Build then returns a
 * JumpingBeans wrapper, and StopJumping on that wrapper calls into its Java object. Method IDs and
 * callback delegates are cached in static fields on first use, and the n_ methods carry calls the
 * other way, from Java into managed subclasses of Builder.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Net.Velvolor.Jumpingbeans {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans']"
	[global::Android.Runtime.Register ("net/velvolor/jumpingbeans/JumpingBeans", DoNotGenerateAcw=true)]
	public sealed class JumpingBeans : global::Java.Lang.Object {
		/// <summary>
		/// JNI class reference for JumpingBeans, zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every read calls FindClass, which resolves the class only while java_class_handle is
		/// zero and otherwise returns the stored reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/velvolor/jumpingbeans/JumpingBeans", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the call paths which Java class and which managed
		/// type this wrapper binds, so a managed subclass can be told apart from the bound type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (JumpingBeans); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over that
		/// reference or leaves it with the caller. There is no public constructor, so in this file
		/// managed code gets instances through Build.
		/// </summary>
		internal JumpingBeans (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']"
		[global::Android.Runtime.Register ("net/velvolor/jumpingbeans/JumpingBeans$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Kept apart from the outer class's handle: it holds the reference for the nested
			/// JumpingBeans$Builder class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("net/velvolor/jumpingbeans/JumpingBeans$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Protected, so managed subclasses can wrap a Java reference through it; the transfer
			/// rules are the same as for the outer class.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Each cb_ field holds the delegate handed to JNI for a Java-to-managed callback, and
			/// each id_ field holds the method ID for a managed-to-Java call. Both start as null or
			/// zero, are filled on first use and are reused afterward.
			/// </summary>
			static Delegate cb_appendJumpingDots;
			static IntPtr id_appendJumpingDots;
			static Delegate cb_build;
			static IntPtr id_build;
			static Delegate cb_makeTextJump_II;
			static IntPtr id_makeTextJump_II;
			static Delegate cb_setAnimatedDutyCycle_F;
			static IntPtr id_setAnimatedDutyCycle_F;
			static Delegate cb_setIsWave_Z;
			static IntPtr id_setIsWave_Z;
			static Delegate cb_setLoopDuration_I;
			static IntPtr id_setLoopDuration_I;
			static Delegate cb_setWavePerCharDelay_I;
			static IntPtr id_setWavePerCharDelay_I;

			/// <summary>
			/// Named as the connector in the Register attribute of AppendJumpingDots. The runtime
			/// uses it to bind the native method for a managed subclass, and the wrapped delegate
			/// is built only once and cached in cb_appendJumpingDots.
			/// </summary>
			static Delegate GetAppendJumpingDotsHandler ()
			{
				if (cb_appendJumpingDots == null)
					cb_appendJumpingDots = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AppendJumpingDots);
				return cb_appendJumpingDots;
			}

			/// <summary>
			/// Java calls this on a subclass peer. It finds the managed object for native__this
			/// without taking over the reference, which still belongs to the JNI caller. It then
			/// calls the virtual AppendJumpingDots so any override runs, and returns the result as
			/// a new local reference for Java.
			/// </summary>
			static IntPtr n_AppendJumpingDots (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AppendJumpingDots ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']/method[@name='appendJumpingDots' and count(parameter)=0]"
			[global::Android.Runtime.Register ("appendJumpingDots", "()Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;", "GetAppendJumpingDotsHandler")]
			public unsafe virtual global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder AppendJumpingDots ()
			{
				// The method ID is resolved against class_ref once and reused by every later
				// direct call.
				if (id_appendJumpingDots == IntPtr.Zero)
					id_appendJumpingDots = JNIEnv.GetMethodID (class_ref, "appendJumpingDots", "()Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;");
				try {
					// When this object is exactly a Builder, a plain virtual call is enough. For a
					// managed subclass, the Java peer's override would route back through
					// n_AppendJumpingDots into the managed override, so a nonvirtual call on
					// ThresholdClass reaches the Java Builder code instead; that ID is looked up
					// on each such call. TransferLocalRef lets the returned wrapper own the local
					// reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallObjectMethod  (Handle, id_appendJumpingDots), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "appendJumpingDots", "()Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Same lazy delegate pattern as GetAppendJumpingDotsHandler, here for build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Callback for build on a subclass peer; the JumpingBeans it gets back is handed to
			/// Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lnet/velvolor/jumpingbeans/JumpingBeans;", "GetBuildHandler")]
			public unsafe virtual global::Net.Velvolor.Jumpingbeans.JumpingBeans Build ()
			{
				// The signature ends in JumpingBeans, not Builder, so Build is where the chain
				// ends and the result is wrapped as the outer type.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lnet/velvolor/jumpingbeans/JumpingBeans;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lnet/velvolor/jumpingbeans/JumpingBeans;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate GetMakeTextJump_IIHandler ()
			{
				if (cb_makeTextJump_II == null)
					cb_makeTextJump_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_MakeTextJump_II);
				return cb_makeTextJump_II;
			}

			/// <summary>
			/// p0 and p1 arrive as Java ints in the order of the (II) signature and are passed on
			/// to MakeTextJump in that order.
			/// </summary>
			static IntPtr n_MakeTextJump_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.MakeTextJump (p0, p1));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']/method[@name='makeTextJump' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[global::Android.Runtime.Register ("makeTextJump", "(II)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;", "GetMakeTextJump_IIHandler")]
			public unsafe virtual global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder MakeTextJump (int p0, int p1)
			{
				if (id_makeTextJump_II == IntPtr.Zero)
					id_makeTextJump_II = JNIEnv.GetMethodID (class_ref, "makeTextJump", "(II)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;");
				try {
					// Arguments go into a stack buffer of JValue in Java parameter order, with p0
					// at index 0 and p1 at index 1 to match (II). The buffer lasts only for this
					// call, which covers the JNI call that reads it.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					// Same dispatch choice as in AppendJumpingDots, and both branches pass the
					// same argument buffer.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallObjectMethod  (Handle, id_makeTextJump_II, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "makeTextJump", "(II)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// The cast fixes the delegate type, so its parameter list must stay in step with
			/// n_SetAnimatedDutyCycle_F and the (F) signature.
			/// </summary>
			static Delegate GetSetAnimatedDutyCycle_FHandler ()
			{
				if (cb_setAnimatedDutyCycle_F == null)
					cb_setAnimatedDutyCycle_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetAnimatedDutyCycle_F);
				return cb_setAnimatedDutyCycle_F;
			}

			static IntPtr n_SetAnimatedDutyCycle_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAnimatedDutyCycle (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']/method[@name='setAnimatedDutyCycle' and count(parameter)=1 and parameter[1][@type='float']]"
			[global::Android.Runtime.Register ("setAnimatedDutyCycle", "(F)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;", "GetSetAnimatedDutyCycle_FHandler")]
			public unsafe virtual global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder SetAnimatedDutyCycle (float p0)
			{
				if (id_setAnimatedDutyCycle_F == IntPtr.Zero)
					id_setAnimatedDutyCycle_F = JNIEnv.GetMethodID (class_ref, "setAnimatedDutyCycle", "(F)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;");
				try {
					// A single slot, matching (F); JValue carries p0 as a Java float.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setAnimatedDutyCycle_F, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnimatedDutyCycle", "(F)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Same lazy pattern; here the delegate carries a bool for the (Z) signature.
			/// </summary>
			static Delegate GetSetIsWave_ZHandler ()
			{
				if (cb_setIsWave_Z == null)
					cb_setIsWave_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetIsWave_Z);
				return cb_setIsWave_Z;
			}

			static IntPtr n_SetIsWave_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIsWave (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']/method[@name='setIsWave' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setIsWave", "(Z)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;", "GetSetIsWave_ZHandler")]
			public unsafe virtual global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder SetIsWave (bool p0)
			{
				if (id_setIsWave_Z == IntPtr.Zero)
					id_setIsWave_Z = JNIEnv.GetMethodID (class_ref, "setIsWave", "(Z)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;");
				try {
					// JValue carries p0 as a Java boolean to match (Z).
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setIsWave_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIsWave", "(Z)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// SetLoopDuration and SetWavePerCharDelay share the (I) shape, so their delegates have
			/// the same type and differ only in the managed method they forward to.
			/// </summary>
			static Delegate GetSetLoopDuration_IHandler ()
			{
				if (cb_setLoopDuration_I == null)
					cb_setLoopDuration_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLoopDuration_I);
				return cb_setLoopDuration_I;
			}

			static IntPtr n_SetLoopDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetLoopDuration (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']/method[@name='setLoopDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setLoopDuration", "(I)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;", "GetSetLoopDuration_IHandler")]
			public unsafe virtual global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder SetLoopDuration (int p0)
			{
				// The Java name setLoopDuration in this lookup decides which Java method is bound,
				// since the signature alone matches setWavePerCharDelay too.
				if (id_setLoopDuration_I == IntPtr.Zero)
					id_setLoopDuration_I = JNIEnv.GetMethodID (class_ref, "setLoopDuration", "(I)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setLoopDuration_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLoopDuration", "(I)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Builds the delegate for setWavePerCharDelay once and reuses it, like the other
			/// handler getters.
			/// </summary>
			static Delegate GetSetWavePerCharDelay_IHandler ()
			{
				if (cb_setWavePerCharDelay_I == null)
					cb_setWavePerCharDelay_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetWavePerCharDelay_I);
				return cb_setWavePerCharDelay_I;
			}

			static IntPtr n_SetWavePerCharDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __this = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetWavePerCharDelay (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans.Builder']/method[@name='setWavePerCharDelay' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setWavePerCharDelay", "(I)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;", "GetSetWavePerCharDelay_IHandler")]
			public unsafe virtual global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder SetWavePerCharDelay (int p0)
			{
				// Looked up by the name setWavePerCharDelay; an ID cached here is used only for
				// this method.
				if (id_setWavePerCharDelay_I == IntPtr.Zero)
					id_setWavePerCharDelay_I = JNIEnv.GetMethodID (class_ref, "setWavePerCharDelay", "(I)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setWavePerCharDelay_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWavePerCharDelay", "(I)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
		/// <summary>
		/// Method IDs for the instance method stopJumping and the static method with, cached like
		/// the Builder ones.
		/// </summary>
		static IntPtr id_stopJumping;
		static IntPtr id_with_Landroid_widget_TextView_;
		// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans']/method[@name='stopJumping' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopJumping", "()V", "")]
		public unsafe void StopJumping ()
		{
			// stopJumping returns void, so no wrapper is created. The call goes to the Java object
			// behind Handle, using the same virtual or nonvirtual choice as the Builder methods.
			if (id_stopJumping == IntPtr.Zero)
				id_stopJumping = JNIEnv.GetMethodID (class_ref, "stopJumping", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopJumping);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopJumping", "()V"));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.velvolor.jumpingbeans']/class[@name='JumpingBeans']/method[@name='with' and count(parameter)=1 and parameter[1][@type='android.widget.TextView']]"
		[global::Android.Runtime.Register ("with", "(Landroid/widget/TextView;)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;", "")]
		public unsafe static global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder With (global::Android.Widget.TextView p0)
		{
			// Static method: the ID comes from GetStaticMethodID and the call targets class_ref
			// rather than an instance, so there is no subclass branch.
			if (id_with_Landroid_widget_TextView_ == IntPtr.Zero)
				id_with_Landroid_widget_TextView_ = JNIEnv.GetStaticMethodID (class_ref, "with", "(Landroid/widget/TextView;)Lnet/velvolor/jumpingbeans/JumpingBeans$Builder;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The TextView's Java reference is passed as the single object argument.
				__args [0] = new JValue (p0);
				// The Builder comes back as a local reference that the new wrapper takes over
				// through TransferLocalRef.
				global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder __ret = global::Java.Lang.Object.GetObject<global::Net.Velvolor.Jumpingbeans.JumpingBeans.Builder> (JNIEnv.CallStaticObjectMethod  (class_ref, id_with_Landroid_widget_TextView_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Keeps the managed TextView reachable until the Java call has returned, so its
				// Java reference is not released while Java still uses it as an argument.
				GC.KeepAlive (p0);
			}
		}

	}
}
