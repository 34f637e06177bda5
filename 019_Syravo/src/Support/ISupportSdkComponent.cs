/*
 * Maps the Java interface syravo/support/SupportSdkComponent, whose two inject overloads take a
 * deep-linking receiver or a dependency provider.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support {

	// Metadata.xml XPath interface reference: path="/api/package[@name='syravo.support']/interface[@name='SupportSdkComponent']"
	[Register ("syravo/support/SupportSdkComponent", "", "Syravo.Support.ISupportSdkComponentInvoker")]
	public partial interface ISupportSdkComponent : IJavaObject, IJavaPeerable {

		/// <summary>
		/// Both methods are named inject in Java and differ only by JNI signature; the third
		/// Register value names the invoker handler used when Java calls in.
		/// </summary>
		[Register ("inject", "(Lsyravo/support/DeepLinkingBroadcastReceiver;)V", "GetInject_Lsyravo_support_DeepLinkingBroadcastReceiver_Handler:Syravo.Support.ISupportSdkComponentInvoker, Syravo.Support")]
		void Inject (global::Syravo.Support.DeepLinkingBroadcastReceiver p0);

		[Register ("inject", "(Lsyravo/support/SdkDependencyProvider;)V", "GetInject_Lsyravo_support_SdkDependencyProvider_Handler:Syravo.Support.ISupportSdkComponentInvoker, Syravo.Support")]
		void Inject (global::Syravo.Support.SdkDependencyProvider p0);
	}
}
