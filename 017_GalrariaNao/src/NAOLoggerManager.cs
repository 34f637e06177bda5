/*
 * Exposes a Java logger-manager class to managed code through JNI, in both directions. Each public
 * method packs its arguments into a stack array of JniArgumentValue and dispatches through the
 * shared _members table by a "name.signature" key, so the call runs the Java implementation. Going
 * the other way, each Get…Handler lazily builds and caches a delegate over a static n_ method.
 * When Java calls that method, the n_ method resolves the managed peer, converts handles to
 * managed values and calls the virtual method, so a managed override runs. String arguments become
 * Java local references that are deleted in finally blocks, and object arguments are kept alive
 * until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao {
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw means no Java wrapper class is
	/// produced for this type itself, because the Java class already exists.
	/// </summary>
	[Register ("com/galraria/naosdk/api/NAOLoggerManager", DoNotGenerateAcw=true)]
	public class NAOLoggerManager : global::Java.Lang.Object {
		/// <summary>
		/// One table per type: it resolves the Java class and caches each method ID the first time
		/// its "name.signature" key is used. The typeof argument lets it tell an exact instance of
		/// this binding apart from a managed subclass when it dispatches virtual calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/NAOLoggerManager", typeof (NAOLoggerManager));

		/// <summary>
		/// Each cb_ field caches one callback delegate per Java method. It stays null until the
		/// matching Get…Handler is first asked for it and is then reused for the life of the
		/// process.
		/// </summary>
		static Delegate cb_NotifyBleBeaconsNumberUpdate_I;
		static Delegate cb_NotifyWifiAPsNumberUpdate_I;
		static Delegate cb_deviceHasLimitedAccuracy;
		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		static Delegate cb_onReplayComplete;
		static Delegate cb_onUnrecoverableError;
		static Delegate cb_recordMarker_JDDDI;
		static Delegate cb_startListeningSensors_Ljava_lang_String_ZZ;
		static Delegate cb_startLogging_Ljava_lang_String_Z;
		static Delegate cb_startMeasurementLoop;
		static Delegate cb_stopListening;
		static Delegate cb_stopLogging;
		static Delegate cb_switchSensors_ZZZZ;
		static Delegate cb_synchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_;

		/// <summary>
		/// Raw handle of the Java class reference held by _members, the same value ThresholdClass
		/// returns. It hides the base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object code this class's member table, so lookups and
			// dispatch made from the base use this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The base class compares against this class handle and ThresholdType to decide
			// whether an instance is exactly this binding or a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass: the Type registered with _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. transfer states whether the wrapper takes
		/// ownership of that reference. With no public constructor, instances come only from Java
		/// handles or from subclasses chaining here.
		/// </summary>
		protected NAOLoggerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The attribute gives the Java method name, its JNI signature (one int in, void out) and
		/// the name of the handler method that supplies the native callback for overrides.
		/// </summary>
		[Register ("NotifyBleBeaconsNumberUpdate", "(I)V", "GetNotifyBleBeaconsNumberUpdate_IHandler")]
		public virtual unsafe void NotifyBleBeaconsNumberUpdate (int p0)
		{
			// The stack buffer holds exactly as many slots as the signature has arguments. It is
			// released when the method returns, and the Java call is synchronous, so the pointer
			// outlives its use with no cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The key must match the Java method name and signature exactly. Otherwise the
			// method-ID lookup fails at runtime.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("NotifyBleBeaconsNumberUpdate.(I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy, unlocked initialisation. Two threads racing here may each build a delegate, and
		/// either result works because they wrap the same static method.
		/// </summary>
		static Delegate GetNotifyBleBeaconsNumberUpdate_IHandler ()
		{
			if (cb_NotifyBleBeaconsNumberUpdate_I == null)
				cb_NotifyBleBeaconsNumberUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_NotifyBleBeaconsNumberUpdate_I);
			return cb_NotifyBleBeaconsNumberUpdate_I;
		}

		/// <summary>
		/// Entry point called from Java. jnienv is the JNI environment and native__this is the Java
		/// object. DoNotTransfer resolves the managed peer without taking ownership of the borrowed
		/// reference.
		/// </summary>
		static void n_NotifyBleBeaconsNumberUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass's override runs. If the method is not
			// overridden, the base body calls back into Java.
			__this.NotifyBleBeaconsNumberUpdate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same int-in, void-out shape as NotifyBleBeaconsNumberUpdate. Only the Java name and key
		/// differ.
		/// </summary>
		[Register ("NotifyWifiAPsNumberUpdate", "(I)V", "GetNotifyWifiAPsNumberUpdate_IHandler")]
		public virtual unsafe void NotifyWifiAPsNumberUpdate (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("NotifyWifiAPsNumberUpdate.(I)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches its own delegate in a separate field, so each Java method gets an independent
		/// callback.
		/// </summary>
		static Delegate GetNotifyWifiAPsNumberUpdate_IHandler ()
		{
			if (cb_NotifyWifiAPsNumberUpdate_I == null)
				cb_NotifyWifiAPsNumberUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_NotifyWifiAPsNumberUpdate_I);
			return cb_NotifyWifiAPsNumberUpdate_I;
		}

		static void n_NotifyWifiAPsNumberUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyWifiAPsNumberUpdate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// No-argument method, signature "()V".
		/// </summary>
		[Register ("deviceHasLimitedAccuracy", "()V", "GetDeviceHasLimitedAccuracyHandler")]
		public virtual unsafe void DeviceHasLimitedAccuracy ()
		{
			// A null argument pointer is passed because the signature takes no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("deviceHasLimitedAccuracy.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetDeviceHasLimitedAccuracyHandler ()
		{
			if (cb_deviceHasLimitedAccuracy == null)
				cb_deviceHasLimitedAccuracy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DeviceHasLimitedAccuracy);
			return cb_deviceHasLimitedAccuracy;
		}

		static void n_DeviceHasLimitedAccuracy (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeviceHasLimitedAccuracy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature takes a NAOERRORCODE object and a Java string and returns void. Both travel as
		/// object references.
		/// </summary>
		[Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		public virtual unsafe void OnError (global::Galraria.Nao.NAOErrorCode p0, string p1)
		{
			// The Java string is a local reference that must be freed. That is why the remaining
			// work sits in try/finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Casting to object makes the null test ignore any overloaded == on the type. A
				// null p0 reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", this, __args);
			} finally {
				// The local reference is deleted even if the Java call throws. Otherwise repeated
				// calls would fill the thread's limited local-reference table.
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p0 reachable until the call returns, so its handle cannot be finalized
				// while Java is still using the raw value.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// Both reference arguments arrive as borrowed JNI handles. They are converted with
		/// DoNotTransfer because Java still owns them.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galraria.Nao.NAOErrorCode p0 = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string before the override runs.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Plain "()V" call with no arguments to marshal.
		/// </summary>
		[Register ("onReplayComplete", "()V", "GetOnReplayCompleteHandler")]
		public virtual unsafe void OnReplayComplete ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onReplayComplete.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetOnReplayCompleteHandler ()
		{
			if (cb_onReplayComplete == null)
				cb_onReplayComplete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnReplayComplete);
			return cb_onReplayComplete;
		}

		/// <summary>
		/// Resolves the peer and forwards, the same pattern as the other n_ methods.
		/// </summary>
		static void n_OnReplayComplete (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReplayComplete ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Another argument-free "()V" method, following the same pattern.
		/// </summary>
		[Register ("onUnrecoverableError", "()V", "GetOnUnrecoverableErrorHandler")]
		public virtual unsafe void OnUnrecoverableError ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onUnrecoverableError.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetOnUnrecoverableErrorHandler ()
		{
			if (cb_onUnrecoverableError == null)
				cb_onUnrecoverableError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnUnrecoverableError);
			return cb_onUnrecoverableError;
		}

		static void n_OnUnrecoverableError (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUnrecoverableError ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature "(JDDDI)V": a long, three doubles and an int, in that order, returning void.
		/// </summary>
		[Register ("recordMarker", "(JDDDI)V", "GetRecordMarker_JDDDIHandler")]
		public virtual unsafe void RecordMarker (long p0, double p1, double p2, double p3, int p4)
		{
			// Five slots, filled in signature order. Reordering them would pass values to the
			// wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("recordMarker.(JDDDI)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback for the five-primitive signature.
		/// </summary>
		static Delegate GetRecordMarker_JDDDIHandler ()
		{
			if (cb_recordMarker_JDDDI == null)
				cb_recordMarker_JDDDI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJDDDI_V) n_RecordMarker_JDDDI);
			return cb_recordMarker_JDDDI;
		}

		/// <summary>
		/// Primitive arguments arrive as plain values, so only the peer lookup is needed before
		/// forwarding.
		/// </summary>
		static void n_RecordMarker_JDDDI (IntPtr jnienv, IntPtr native__this, long p0, double p1, double p2, double p3, int p4)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecordMarker (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature takes a Java string and two booleans.
		/// </summary>
		[Register ("startListeningSensors", "(Ljava/lang/String;ZZ)V", "GetStartListeningSensors_Ljava_lang_String_ZZHandler")]
		public virtual unsafe void StartListeningSensors (string p0, bool p1, bool p2)
		{
			// Converts p0 into a Java local reference that the finally block frees.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startListeningSensors.(Ljava/lang/String;ZZ)V", this, __args);
			} finally {
				// Only the string reference needs releasing. The booleans are passed by value and
				// need no cleanup or keep-alive.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetStartListeningSensors_Ljava_lang_String_ZZHandler ()
		{
			if (cb_startListeningSensors_Ljava_lang_String_ZZ == null)
				cb_startListeningSensors_Ljava_lang_String_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZ_V) n_StartListeningSensors_Ljava_lang_String_ZZ);
			return cb_startListeningSensors_Ljava_lang_String_ZZ;
		}

		/// <summary>
		/// The string is copied into managed memory. The booleans pass through unchanged.
		/// </summary>
		static void n_StartListeningSensors_Ljava_lang_String_ZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartListeningSensors (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature takes a Java string and one boolean.
		/// </summary>
		[Register ("startLogging", "(Ljava/lang/String;Z)V", "GetStartLogging_Ljava_lang_String_ZHandler")]
		public virtual unsafe void StartLogging (string p0, bool p1)
		{
			// Local reference for the string argument, freed in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startLogging.(Ljava/lang/String;Z)V", this, __args);
			} finally {
				// The reference is released whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetStartLogging_Ljava_lang_String_ZHandler ()
		{
			if (cb_startLogging_Ljava_lang_String_Z == null)
				cb_startLogging_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_StartLogging_Ljava_lang_String_Z);
			return cb_startLogging_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts the borrowed string handle before forwarding to the virtual StartLogging.
		/// </summary>
		static void n_StartLogging_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartLogging (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument-free "()V" call.
		/// </summary>
		[Register ("startMeasurementLoop", "()V", "GetStartMeasurementLoopHandler")]
		public virtual unsafe void StartMeasurementLoop ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startMeasurementLoop.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback the same way as the other handlers.
		/// </summary>
		static Delegate GetStartMeasurementLoopHandler ()
		{
			if (cb_startMeasurementLoop == null)
				cb_startMeasurementLoop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartMeasurementLoop);
			return cb_startMeasurementLoop;
		}

		static void n_StartMeasurementLoop (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartMeasurementLoop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument-free "()V" call.
		/// </summary>
		[Register ("stopListening", "()V", "GetStopListeningHandler")]
		public virtual unsafe void StopListening ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopListening.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the stopListening callback on first request.
		/// </summary>
		static Delegate GetStopListeningHandler ()
		{
			if (cb_stopListening == null)
				cb_stopListening = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopListening);
			return cb_stopListening;
		}

		static void n_StopListening (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopListening ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Argument-free "()V" call.
		/// </summary>
		[Register ("stopLogging", "()V", "GetStopLoggingHandler")]
		public virtual unsafe void StopLogging ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopLogging.()V", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the stopLogging callback on first request.
		/// </summary>
		static Delegate GetStopLoggingHandler ()
		{
			if (cb_stopLogging == null)
				cb_stopLogging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopLogging);
			return cb_stopLogging;
		}

		static void n_StopLogging (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopLogging ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature takes four booleans and returns void.
		/// </summary>
		[Register ("switchSensors", "(ZZZZ)V", "GetSwitchSensors_ZZZZHandler")]
		public virtual unsafe void SwitchSensors (bool p0, bool p1, bool p2, bool p3)
		{
			// Four slots, in the same order as p0 to p3 and the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("switchSensors.(ZZZZ)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate GetSwitchSensors_ZZZZHandler ()
		{
			if (cb_switchSensors_ZZZZ == null)
				cb_switchSensors_ZZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZZZ_V) n_SwitchSensors_ZZZZ);
			return cb_switchSensors_ZZZZ;
		}

		/// <summary>
		/// All four booleans arrive as plain values and are forwarded as they are.
		/// </summary>
		static void n_SwitchSensors_ZZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2, bool p3)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchSensors (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature takes a Java string and a NAOSyncListener reference.
		/// </summary>
		[Register ("synchronize", "(Ljava/lang/String;Lcom/galraria/naosdk/api/external/NAOSyncListener;)V", "GetSynchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_Handler")]
		public virtual unsafe void Synchronize (string p0, global::Galraria.Nao.INAOSyncListener p1)
		{
			// The string becomes a local reference. It is freed in finally, alongside the
			// keep-alive for the listener.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The interface is cast to Java.Lang.Object to reach its Handle. An implementation
				// that does not derive from Java.Lang.Object throws InvalidCastException here. A
				// null listener is passed as a null reference.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("synchronize.(Ljava/lang/String;Lcom/galraria/naosdk/api/external/NAOSyncListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the listener reachable until the call returns, so its handle stays valid
				// while Java receives it.
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		static Delegate GetSynchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_Handler ()
		{
			if (cb_synchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_ == null)
				cb_synchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Synchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_);
			return cb_synchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_;
		}

		/// <summary>
		/// Both arguments arrive as borrowed handles: one string and one listener object.
		/// </summary>
		static void n_Synchronize_Ljava_lang_String_Lcom_galraria_naosdk_api_external_NAOSyncListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Galraria.Nao.NAOLoggerManager __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOLoggerManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Resolves the listener handle to its managed interface view without taking ownership.
			// It is then passed with the string to the virtual Synchronize.
			global::Galraria.Nao.INAOSyncListener p1 = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOSyncListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Synchronize (p0, p1);
		}
#pragma warning restore 0169

	}
}
