/*
 * Gives managed code a concrete wrapper for Java objects of the abstract LevelPickerControl type,
 * forwarding each abstract method to the Java object through JNI. Both overrides look up the Java
 * method by name and signature in the shared _members table and call it on the wrapped handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.LevelPicker {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl", DoNotGenerateAcw=true)]
	internal class LevelPickerControlInvoker : global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl {
		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether to take over,
		/// copy or leave that JNI reference.
		/// </summary>
		public LevelPickerControlInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Shared by every instance; it caches the Java method IDs keyed by the __id strings below,
		/// so each method is looked up only once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl", typeof (LevelPickerControlInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override System.Type ThresholdType => _members.ManagedPeerType;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='setSelectedLevel' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
		[global::Android.Runtime.Register ("setSelectedLevel", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public override unsafe void SetSelectedLevel (global::Selnora.Meridian.Editor.EditorKey key)
		{
			const string __id = "setSelectedLevel.(Lcom/sysanex/meridian/editor/EditorKey;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null key reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps key reachable until the call returns, so its Java reference is not
				// released while Java still uses the raw handle.
				GC.KeepAlive (key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='toggleExpanded' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toggleExpanded", "()V", "GetToggleExpandedHandler")]
		public override unsafe void ToggleExpanded ()
		{
			const string __id = "toggleExpanded.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

	}
}
