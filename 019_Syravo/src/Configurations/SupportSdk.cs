/*
 * Declares a managed interface over a serializable Java configuration type, registered against an
 * invoker type that carries out its calls. Its one property reads the Java getConfigurations list,
 * so configurations can nest other configurations.
 */
using System;
using Android.Runtime;

namespace Syravo.Configurations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='syravo.configurations']/interface[@name='Configuration']"
	[Register ("syravo/configurations/Configuration", "", "Syravo.Configurations.IConfigurationInvoker")]
	public interface IConfiguration : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable, global::Java.IO.ISerializable {
		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.configurations']/interface[@name='Configuration']/method[@name='getConfigurations' and count(parameter)=0]"
		global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? Configurations {
			// The JNI signature returns a java.util.List, which is surfaced as a nullable IList of
			// the same interface type.
			[Register ("getConfigurations", "()Ljava/util/List;", "GetGetConfigurationsHandler:Syravo.Configurations.IConfigurationInvoker, Syravo.Support")]
			get;
		}

	}
}
