/*
 * Bridges a Java wake-up registration listener callback to a .NET event: the constructor creates
 * the Java peer through JNI, and each OnStatusChanged call raises Handler with the stored sender
 * and a new event-args object built from the status and message.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Galraria.Nao {
	[global::Android.Runtime.RegisterAttribute ("mono/com/galraria/naosdk/api/external/NAOWakeUpRegistrationListenerImplementor")]
	internal sealed class INAOWakeUpRegistrationListenerImplementor : global::Java.Lang.Object, global::Galraria.Nao.INAOWakeUpRegistrationListener {
		object sender;

		public EventHandler<global::Galraria.Nao.NAOWakeUpRegistrationEventArgs> Handler;

		public INAOWakeUpRegistrationListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galraria/naosdk/api/external/NAOWakeUpRegistrationListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnStatusChanged (global::Galraria.Nao.NAOWakeupRegisterStatus status, string message)
		{
			// Handler is read once into a local, so the null check and the call use the same
			// delegate even if Handler is changed in between.
			EventHandler<global::Galraria.Nao.NAOWakeUpRegistrationEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new NAOWakeUpRegistrationEventArgs (status, message));
		}

		internal static bool __IsEmpty (INAOWakeUpRegistrationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
