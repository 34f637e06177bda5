/*
 * Declares the managed form of a Java listener for beacon proximity events. The attribute on the
 * interface names the Java type it binds to. Each method's attribute gives the Java method name,
 * its JNI signature and the invoker handler that routes Java calls to the method. The interface
 * also extends the error listener, so an implementer must supply that listener's members as well.
 */
using Android.Runtime;
using System;


namespace Galraria.Nao
{
	

	/// <summary>
	/// The third argument is the full name of the invoker type used to wrap a Java object
	/// implementing this interface. It is matched as a string, so it must stay equal to that type's
	/// real name.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOBeaconProximityListener", "", "Galraria.Nao.INAOBeaconProximityListenerInvoker")]
	public interface INAOBeaconProximityListener : Galraria.Nao.INAOErrorListener, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOBeaconProximityListener']/method[@name='onBeaconRange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onBeaconRange", "(ILjava/lang/String;)V", "GetOnBeaconRange_ILjava_lang_String_Handler:Galraria.Nao.INAOBeaconProximityListenerInvoker, Galraria.Nao")]
		void OnBeaconRange (int rssi, string label);

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOBeaconProximityListener']/method[@name='onProximityChange' and count(parameter)=2 and parameter[1][@type='com.galraria.naosdk.api.external.TBEACONSTATE'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onProximityChange", "(Lcom/galraria/naosdk/api/external/TBEACONSTATE;Ljava/lang/String;)V", "GetOnProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_Handler:Galraria.Nao.INAOBeaconProximityListenerInvoker, Galraria.Nao")]
		void OnProximityChange (Galraria.Nao.NAOBeaconState beaconState, string label);
	}
}
