/*
 * Java-side listener object that turns each Java onError call into a call of a managed
 * EventHandler, passing the stored sender and a NAOErrorEventArgs built from the code and message.
 */
using System;
using Android.Runtime;
using Galraria.Nao;
using Java.Interop;
using Object = Java.Lang.Object;

namespace Galraria.Nao
{
	[global::Android.Runtime.Register ("mono/com/galraria/naosdk/api/external/NAOErrorListenerImplementor")]
	sealed class INAOErrorListenerImplementor : Java.Lang.Object, INAOErrorListener {
		object sender;

		public EventHandler<NAOErrorEventArgs>? Handler;

		public INAOErrorListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galraria/naosdk/api/external/NAOErrorListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnError (NAOErrorCode? errCode, string? message)
		{
			// Copied to a local so that a handler removed after the null check is not invoked as
			// null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new NAOErrorEventArgs (errCode, message));
		}

		internal static bool __IsEmpty (INAOErrorListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
