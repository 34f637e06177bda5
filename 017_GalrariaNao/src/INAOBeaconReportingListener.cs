using System;
using Android.Runtime;

namespace Galraria.Nao {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOBeaconReportingListener']"
	[Register ("com/galraria/naosdk/api/external/NAOBeaconReportingListener", "", "Galraria.Nao.INAOBeaconReportingListenerInvoker")]
	public partial interface INAOBeaconReportingListener : global::Galraria.Nao.INAOErrorListener, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
