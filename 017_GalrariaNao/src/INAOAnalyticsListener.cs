using System;
using Android.Runtime;

namespace Galraria.Nao {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOAnalyticsListener']"
	[Register ("com/galraria/naosdk/api/external/NAOAnalyticsListener", "", "Galraria.Nao.INAOAnalyticsListenerInvoker")]
	public partial interface INAOAnalyticsListener : global::Galraria.Nao.INAOErrorListener, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
