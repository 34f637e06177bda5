using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Func {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravo.func']/interface[@name='ZFunc2']"
	[Register ("com/syravo/func/ZFunc2", "", "Syravo.Func.IZFunc2Invoker")]
	public partial interface IZFunc2 : IJavaObject, IJavaPeerable {
	}
}
