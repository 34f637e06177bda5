using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core {

	// Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='Identity']"
	[Register ("syravo/core/Identity", "", "Syravo.Core.IIdentityInvoker")]
	public partial interface IIdentity : IJavaObject, IJavaPeerable {
	}
}
