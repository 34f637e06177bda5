/*
 * Java-callable object that turns the sync listener's success and failure callbacks into managed
 * events, both raised with the sender given at construction. A failure carries its error code and
 * message in SynchronizationFailureEventArgs, and a success carries empty EventArgs. A null
 * handler field makes its callback do nothing.
 */
#pragma warning disable 1591

namespace Galraria.Nao {
	using System;
	using Android.Runtime;
	
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSyncListener']"
	[Register("mono/com/galraria/naosdk/api/external/NAOSyncListenerImplementor")]
	internal sealed class INAOSyncListenerImplementor : Java.Lang.Object, INAOSyncListener {
		
		private object sender;
		
		public EventHandler<SynchronizationFailureEventArgs> OnSynchronizationFailureHandler;
		
		public EventHandler OnSynchronizationSuccessHandler;
		
		/// <summary>
		/// Creates and constructs the Java object of the registered type before the sender is
		/// stored.
		/// </summary>
		public INAOSyncListenerImplementor(object sender) : 
				base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/galraria/naosdk/api/external/NAOSyncListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef) {
			global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)(this)).Handle, "()V");
			this.sender = sender;
		}
		
		public void OnSynchronizationFailure(NAOErrorCode errorCode, string message) {
			// Reads the field once into a local, so the check and the call use the same delegate.
			// The error code and message are passed through unchanged.
			EventHandler<SynchronizationFailureEventArgs> eh = OnSynchronizationFailureHandler;
			if ((eh != null)) {
				eh(sender, new SynchronizationFailureEventArgs(errorCode, message));
			}
		}
		
		public void OnSynchronizationSuccess() {
			EventHandler eh = OnSynchronizationSuccessHandler;
			if ((eh != null)) {
				eh(sender, new EventArgs());
			}
		}
		
		/// <summary>
		/// True only when neither handler is set.
		/// </summary>
		internal static bool __IsEmpty(INAOSyncListenerImplementor value) {
			return ((value.OnSynchronizationFailureHandler == null) 
						&& (value.OnSynchronizationSuccessHandler == null));
		}
	}
	
	/// <summary>
	/// Holds the error code and message exactly as received, null included. Nothing can change them
	/// after construction.
	/// </summary>
	public class SynchronizationFailureEventArgs : global::System.EventArgs {
		public SynchronizationFailureEventArgs(NAOErrorCode errorCode, string message) {
			this.errorCode = errorCode;
			this.message = message;
		}
		
		private NAOErrorCode errorCode;
		public NAOErrorCode ErrorCode {
			get {
				return this.errorCode;
			}
		}
		
		private string message;
		public string Message {
			get {
				return this.message;
			}
		}
	}
}
#pragma warning restore 1591
