/*
 * Declares the managed form of a Java listener for entering and leaving geofence regions. Each
 * method's attribute maps it to a Java method taking an int region id and a string name. The
 * interface also extends both the geofencing and error listener interfaces, so implementers must
 * provide their members too.
 */
using Android.Runtime;
using System;


namespace Galraria.Nao
{
	

	/// <summary>
	/// The invoker type named here is found by its name in the string. Renaming that type without
	/// updating this string would stop Java objects from being wrapped as this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOGeofenceListener", "", "Galraria.Nao.INAOGeofenceListenerInvoker")]
	public interface INAOGeofenceListener : Galraria.Nao.INAOGeofencingListener, Galraria.Nao.INAOErrorListener, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOGeofenceListener']/method[@name='onEnterGeofence' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onEnterGeofence", "(ILjava/lang/String;)V", "GetOnEnterGeofence_ILjava_lang_String_Handler:Galraria.Nao.INAOGeofenceListenerInvoker, Galraria.Nao")]
		void OnEnterGeofence (int regionId, string regionName);

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOGeofenceListener']/method[@name='onExitGeofence' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onExitGeofence", "(ILjava/lang/String;)V", "GetOnExitGeofence_ILjava_lang_String_Handler:Galraria.Nao.INAOGeofenceListenerInvoker, Galraria.Nao")]
		void OnExitGeofence (int regionId, string regionName);
	}
}
