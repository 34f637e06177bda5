/*
 * Java-callable object that turns the four sensor-requirement callbacks into managed EventHandler
 * calls. Each one is raised with the sender given at construction and empty EventArgs. Any handler
 * field may be null, and then its callback does nothing. __IsEmpty reports whether all four fields
 * are null.
 */
#pragma warning disable 1591

namespace Galraria.Nao {
	using System;
	using Android.Runtime;
	
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSensorsListener']"
	[Register("mono/com/galraria/naosdk/api/external/NAOSensorsListenerImplementor")]
	internal sealed class INAOSensorsListenerImplementor : Java.Lang.Object, INAOSensorsListener {
		
		private object sender;
		
		public EventHandler RequiresBLEOnHandler;
		
		public EventHandler RequiresCompassCalibrationHandler;
		
		public EventHandler RequiresLocationOnHandler;
		
		public EventHandler RequiresWifiOnHandler;
		
		/// <summary>
		/// Builds the Java side first, by allocating the registered Java type and running its "()V"
		/// constructor, and only then stores the sender.
		/// </summary>
		public INAOSensorsListenerImplementor(object sender) : 
				base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/galraria/naosdk/api/external/NAOSensorsListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef) {
			global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)(this)).Handle, "()V");
			this.sender = sender;
		}
		
		public void RequiresBLEOn() {
			// The field is copied to a local before the check, so the null test and the call both
			// see the same delegate even if the field changes in between.
			EventHandler eh = RequiresBLEOnHandler;
			if ((eh != null)) {
				eh(sender, new EventArgs());
			}
		}
		
		public void RequiresCompassCalibration() {
			EventHandler eh = RequiresCompassCalibrationHandler;
			if ((eh != null)) {
				eh(sender, new EventArgs());
			}
		}
		
		public void RequiresLocationOn() {
			EventHandler eh = RequiresLocationOnHandler;
			if ((eh != null)) {
				eh(sender, new EventArgs());
			}
		}
		
		public void RequiresWifiOn() {
			EventHandler eh = RequiresWifiOnHandler;
			if ((eh != null)) {
				eh(sender, new EventArgs());
			}
		}
		
		/// <summary>
		/// True only when none of the four handlers is set.
		/// </summary>
		internal static bool __IsEmpty(INAOSensorsListenerImplementor value) {
			return ((((value.RequiresBLEOnHandler == null) 
						&& (value.RequiresCompassCalibrationHandler == null)) 
						&& (value.RequiresLocationOnHandler == null)) 
						&& (value.RequiresWifiOnHandler == null));
		}
	}
}
#pragma warning restore 1591
