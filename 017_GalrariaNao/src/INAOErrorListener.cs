using System;
using Android.Runtime;

namespace Galraria.Nao {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOErrorListener']"
	[Register ("com/galraria/naosdk/api/external/NAOErrorListener", "", "Galraria.Nao.INAOErrorListenerInvoker")]
	public partial interface INAOErrorListener {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOErrorListener']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='com.galraria.naosdk.api.external.NAOERRORCODE'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler:Galraria.Nao.INAOErrorListenerInvoker, Galraria.Nao")]
		void OnError (Galraria.Nao.NAOErrorCode? p0, string? p1);
	}
}
