/*
 * Concrete subclass used to wrap Java instances of the abstract class. It adds no methods, so
 * calls use the base virtual methods. Its own member table makes JniPeerMembers and ThresholdType
 * report this invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core {

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.core']/class[@name='CustomNetworkConfig']"
	[global::Android.Runtime.Register ("syravo/core/CustomNetworkConfig", DoNotGenerateAcw=true)]
	internal class CustomNetworkConfigInvoker : CustomNetworkConfig {

		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/CustomNetworkConfig", typeof (CustomNetworkConfigInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public CustomNetworkConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
