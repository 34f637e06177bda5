using Android.Runtime;
using System;

namespace Galraria.Nao
{
	/// <summary>
	/// Does not extend INAOErrorListener. Registration failures reach the app only as error
	/// statuses through OnStatusChanged.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOWakeUpRegistrationListener", "", "Galraria.Nao.INAOWakeUpRegistrationListenerInvoker")]
	public interface INAOWakeUpRegistrationListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onStatusChanged", "(Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;Ljava/lang/String;)V", "GetOnStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_Handler:Galraria.Nao.INAOWakeUpRegistrationListenerInvoker, Galraria.Nao")]
		void OnStatusChanged (Galraria.Nao.NAOWakeupRegisterStatus status, string message);
	}
}
