using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Func {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravo.func']/interface[@name='ZFunc1']"
	[Register ("com/syravo/func/ZFunc1", "", "Syravo.Func.IZFunc1Invoker")]
	public partial interface IZFunc1 : IJavaObject, IJavaPeerable {
	}
}
