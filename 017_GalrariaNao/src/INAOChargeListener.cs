using Android.Runtime;

namespace Galraria.Nao {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOChargeListener']"
	[Register ("com/galraria/naosdk/api/external/NAOChargeListener", "", "Galraria.Nao.INAOChargeListenerInvoker")]
	public partial interface INAOChargeListener : global::Galraria.Nao.INAOErrorListener {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOChargeListener']/method[@name='onChargeStarted' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.external.Charge']]"
		[Register ("onChargeStarted", "(Lcom/galraria/naosdk/api/external/Charge;)V", "GetOnChargeStarted_Lcom_galraria_naosdk_api_external_Charge_Handler:Galraria.Nao.INAOChargeListenerInvoker, Galraria.Nao")]
		void OnChargeStarted (Galraria.Nao.Charge? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOChargeListener']/method[@name='onChargeStopped' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.external.Charge']]"
		[Register ("onChargeStopped", "(Lcom/galraria/naosdk/api/external/Charge;)V", "GetOnChargeStopped_Lcom_galraria_naosdk_api_external_Charge_Handler:Galraria.Nao.INAOChargeListenerInvoker, Galraria.Nao")]
		void OnChargeStopped (Galraria.Nao.Charge? p0);
	}
}
