/*
 * Exposes a Java level-picker control to managed code as a peer object. Each constructor, property
 * and method forwards through JNI to the Java class named in the Register attribute, and the
 * shared _members table looks up that class's fields and methods. Calls also run the other way.
 * When a managed subclass overrides SetSelectedLevel or ToggleExpanded, the runtime gets a cached
 * delegate from the Get...Handler method named in the Register attribute. The n_ method that
 * delegate wraps turns Java's raw handles back into managed objects and then calls the managed
 * override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.LevelPicker
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlFloorList']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/levelpicker/LevelPickerControlFloorList", DoNotGenerateAcw=true)]
	public class LevelPickerControlFloorList : global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlFloorList']/field[@name='l']"
		[Register ("l")]
		public static int L {
			// Reads the Java static int field "l" through its JNI id on every access; nothing is
			// cached, so a change on the Java side shows up on the next read.
			get {
				const string __id = "l.I";

				var __v = _members.StaticFields.GetInt32Value (__id);
				return __v;
			}
		}

		/// <summary>
		/// Shared by every member of this class: it resolves JNI class, field and method IDs from
		/// the Java class name and ties that Java class to this managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/arubanetworks/meridian/maps/levelpicker/LevelPickerControlFloorList", typeof (LevelPickerControlFloorList));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime base class this binding's Java class
		/// and managed type, which it compares against an instance's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected LevelPickerControlFloorList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlFloorList']/constructor[@name='LevelPickerControlFloorList' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey'] and parameter[3][@type='java.util.List&lt;com.arubanetworks.meridian.maps.MapInfo&gt;'] and parameter[4][@type='com.arubanetworks.meridian.maps.MapOptions']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Ljava/util/List;Lcom/arubanetworks/meridian/maps/MapOptions;)V", "")]
		public unsafe LevelPickerControlFloorList (global::Android.Content.Context? context, global::Selnora.Meridian.Editor.EditorKey? mapGroupKey, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>? mapsList, global::Selnora.Meridian.Maps.MapOptions? mapOptions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The managed list is converted to a JNI local reference to a Java list; the finally
			// block deletes it after the constructor runs, whether or not it throws.
			var native_mapsList = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (mapsList);
			try {
				const string __id = "(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Ljava/util/List;Lcom/arubanetworks/meridian/maps/MapOptions;)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null argument is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((mapGroupKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapGroupKey).Handle);
				__args [2] = new JniArgumentValue (native_mapsList);
				__args [3] = new JniArgumentValue ((mapOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapOptions).Handle);
				// Creation is split around SetHandle so the wrapper owns the new Java object's
				// reference before construction finishes. Passing the runtime type of this, not
				// the declared class, lets a managed subclass get a Java object of its own class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mapsList);
				// KeepAlive holds each managed argument reachable until this point, so the GC
				// cannot collect it and release its Java handle while the JNI call still uses it.
				GC.KeepAlive (context);
				GC.KeepAlive (mapGroupKey);
				GC.KeepAlive (mapsList);
				GC.KeepAlive (mapOptions);
			}
		}

		/// <summary>
		/// Cached callback delegate, created on first request by the handler method below and
		/// reused after that.
		/// </summary>
		static Delegate? cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name from the Register attribute on SetSelectedLevel rather than from C#
		/// code.
		/// </summary>
		static Delegate GetSetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_ == null)
				cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_);
			return cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Called from Java on an object whose managed class overrides SetSelectedLevel. It looks
		/// up the managed wrappers for this and for the key without taking over either JNI
		/// reference, then makes a virtual call so the C# override runs.
		/// </summary>
		static void n_SetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlFloorList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mapKey = global::Java.Lang.Object.GetObject<Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer);
			__this.SetSelectedLevel (mapKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlFloorList']/method[@name='setSelectedLevel' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[Register ("setSelectedLevel", "(Lcom/arubanetworks/meridian/editor/EditorKey;)V", "GetSetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
		public override unsafe void SetSelectedLevel (global::Selnora.Meridian.Editor.EditorKey? mapKey)
		{
			const string __id = "setSelectedLevel.(Lcom/arubanetworks/meridian/editor/EditorKey;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
				// For an instance of a managed subclass this calls the Java implementation
				// non-virtually, so a base call made from an override does not loop back into the
				// override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (mapKey);
			}
		}

		static Delegate? cb_toggleExpanded;
#pragma warning disable 0169
		static Delegate GetToggleExpandedHandler ()
		{
			if (cb_toggleExpanded == null)
				cb_toggleExpanded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ToggleExpanded);
			return cb_toggleExpanded;
		}

		static void n_ToggleExpanded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlFloorList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ToggleExpanded ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlFloorList']/method[@name='toggleExpanded' and count(parameter)=0]"
		[Register ("toggleExpanded", "()V", "GetToggleExpandedHandler")]
		public override unsafe void ToggleExpanded ()
		{
			// The Java method takes no arguments, so null is passed where the argument array would
			// go.
			const string __id = "toggleExpanded.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
