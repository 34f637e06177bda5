using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Syravo.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']"
	[Register ("com/syravo/service/ErrorResponse", "", "Syravo.Service.IErrorResponseInvoker")]
	public partial interface IErrorResponse : global::Android.Runtime.IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='isConversionError' and count(parameter)=0]"
		bool IsConversionError {
			// The JNI signature "()Z" must match the Java method's boolean return. If the string
			// and the Java side disagree, the method lookup fails at run time rather than at
			// compile time.
			[Register ("isConversionError", "()Z", "GetIsConversionErrorHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='isHTTPError' and count(parameter)=0]"
		bool IsHTTPError {
			// The third Register argument names the connector method and the Invoker type in the
			// Syravo.Common assembly. Renaming either without updating this string breaks the
			// binding when the property is first called.
			[Register ("isHTTPError", "()Z", "GetIsHTTPErrorHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='isNetworkError' and count(parameter)=0]"
		bool IsNetworkError {
			[Register ("isNetworkError", "()Z", "GetIsNetworkErrorHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='getReason' and count(parameter)=0]"
		string Reason {
			// Java strings may be null, and a null here reaches C# as a null string.
			[Register ("getReason", "()Ljava/lang/String;", "GetGetReasonHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='getResponseBody' and count(parameter)=0]"
		string ResponseBody {
			[Register ("getResponseBody", "()Ljava/lang/String;", "GetGetResponseBodyHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='getResponseBodyType' and count(parameter)=0]"
		string ResponseBodyType {
			[Register ("getResponseBodyType", "()Ljava/lang/String;", "GetGetResponseBodyTypeHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='getResponseHeaders' and count(parameter)=0]"
		global::System.Collections.Generic.IList<global::Header> ResponseHeaders {
			// The Java side returns a raw java.util.List. Elements are marshalled into the Header
			// type, so the Java list must hold objects that bind to Header.
			[Register ("getResponseHeaders", "()Ljava/util/List;", "GetGetResponseHeadersHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='getStatus' and count(parameter)=0]"
		int Status {
			// "()I" maps to a 32-bit Java int. Widening this to long in C# without changing the
			// Java method breaks the binding.
			[Register ("getStatus", "()I", "GetGetStatusHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.service']/interface[@name='ErrorResponse']/method[@name='getUrl' and count(parameter)=0]"
		string Url {
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:Syravo.Service.IErrorResponseInvoker, Syravo.Common")]
			get;
		}

	}
}
