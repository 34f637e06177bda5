using Android.Runtime;
using System;

namespace Galraria.Nao
{
	

	/// <summary>
	/// Base of INAOGeofenceListener. The Java NaoAlert parameter maps to the managed NAOAlert.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOGeofencingListener", "", "Galraria.Nao.INAOGeofencingListenerInvoker")]
	public interface INAOGeofencingListener : Galraria.Nao.INAOErrorListener, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOGeofencingListener']/method[@name='onFireNaoAlert' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.external.NaoAlert']]"
		[global::Android.Runtime.Register ("onFireNaoAlert", "(Lcom/galraria/naosdk/api/external/NaoAlert;)V", "GetOnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_Handler:Galraria.Nao.INAOGeofencingListenerInvoker, Galraria.Nao")]
		void OnFireNaoAlert (Galraria.Nao.NAOAlert alert);
	}
}
