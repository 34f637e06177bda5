/*
 * Wraps a Java search-style level-picker control and its nested FilteredMapInfoList helper as
 * managed peers, forwarding each constructor, property and method through JNI to the Java class
 * named in its Register attribute. The outer class and the nested class each keep their own
 * _members table, keyed by their own Java class name, and every call on a type goes through that
 * table. Data crosses the boundary by conversion. Strings and lists become Java local references
 * that are deleted once the call returns, and results are wrapped back into managed lists,
 * dictionaries or objects. Each overridable member also has a cached callback delegate and an n_
 * method so Java can reach a managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.LevelPicker
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/levelpicker/LevelPickerControlSearch", DoNotGenerateAcw=true)]
	public class LevelPickerControlSearch : global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/levelpicker/LevelPickerControlSearch$FilteredMapInfoList", DoNotGenerateAcw=true)]
		public class FilteredMapInfoList : global::Java.Lang.Object {

			/// <summary>
			/// Keyed by the nested Java class name, where $ marks an inner class. This table is
			/// separate from the outer class's _members, so nested members never resolve against
			/// the outer Java class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/arubanetworks/meridian/maps/levelpicker/LevelPickerControlSearch$FilteredMapInfoList", typeof (FilteredMapInfoList));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// As in the outer class, these report this binding's Java class and managed type to
			/// the runtime base class for comparison with an instance's actual type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership
			/// of the passed JNI reference.
			/// </summary>
			protected FilteredMapInfoList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']/constructor[@name='LevelPickerControlSearch.FilteredMapInfoList' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe FilteredMapInfoList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// A Handle already set means the Java object exists and is bound, so creation is
				// skipped.
				if (Handle != IntPtr.Zero)
					return;

				// Both creation steps get null because the Java constructor takes no arguments;
				// SetHandle between them binds the wrapper to the new object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Cached callback delegate for getFilteredMaps, created lazily by the handler below.
			/// </summary>
			static Delegate? cb_getFilteredMaps;
#pragma warning disable 0169
			static Delegate GetGetFilteredMapsHandler ()
			{
				if (cb_getFilteredMaps == null)
					cb_getFilteredMaps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFilteredMaps);
				return cb_getFilteredMaps;
			}

			/// <summary>
			/// Java calls this when a managed subclass overrides FilteredMaps. The managed list of
			/// lists is converted to a new local reference, which Java receives as the method's
			/// return value.
			/// </summary>
			static IntPtr n_GetFilteredMaps (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch.FilteredMapInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>.ToLocalJniHandle (__this.FilteredMaps);
			}
#pragma warning restore 0169

			/// <summary>
			/// A list whose elements are themselves lists of MapInfo.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>? FilteredMaps {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']/method[@name='getFilteredMaps' and count(parameter)=0]"
				[Register ("getFilteredMaps", "()Ljava/util/List;", "GetGetFilteredMapsHandler")]
				get {
					const string __id = "getFilteredMaps.()Ljava/util/List;";
					// Every read calls getFilteredMaps again and wraps the result with
					// TransferLocalRef, so the wrapper owns that local reference; two reads give
					// two separate wrappers.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate? cb_getMap;
#pragma warning disable 0169
			static Delegate GetGetMapHandler ()
			{
				if (cb_getMap == null)
					cb_getMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMap);
				return cb_getMap;
			}

			/// <summary>
			/// Converts the managed dictionary from an overriding Map getter into a Java map handle
			/// that Java receives as its return value.
			/// </summary>
			static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch.FilteredMapInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>.ToLocalJniHandle (__this.Map);
			}
#pragma warning restore 0169

			/// <summary>
			/// Keyed by string, with each value a list of MapInfo.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>? Map {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']/method[@name='getMap' and count(parameter)=0]"
				[Register ("getMap", "()Ljava/util/Map;", "GetGetMapHandler")]
				get {
					const string __id = "getMap.()Ljava/util/Map;";
					// Each read calls getMap and wraps the returned Java map, taking ownership of
					// its local reference; nothing is cached between reads.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate? cb_getMaps;
#pragma warning disable 0169
			static Delegate GetGetMapsHandler ()
			{
				if (cb_getMaps == null)
					cb_getMaps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMaps);
				return cb_getMaps;
			}

			static IntPtr n_GetMaps (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch.FilteredMapInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Return path for an overriding Maps getter: the list of lists goes back to Java
				// as a local reference.
				return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>.ToLocalJniHandle (__this.Maps);
			}
#pragma warning restore 0169

			public virtual unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>? Maps {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']/method[@name='getMaps' and count(parameter)=0]"
				[Register ("getMaps", "()Ljava/util/List;", "GetGetMapsHandler")]
				get {
					// Calls getMaps, a separate Java method from getFilteredMaps even though both
					// return the same shape; each read makes a fresh call.
					const string __id = "getMaps.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate? cb_getFloorInBuilding_Ljava_lang_String_I;
#pragma warning disable 0169
			static Delegate GetGetFloorInBuilding_Ljava_lang_String_IHandler ()
			{
				if (cb_getFloorInBuilding_Ljava_lang_String_I == null)
					cb_getFloorInBuilding_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetFloorInBuilding_Ljava_lang_String_I);
				return cb_getFloorInBuilding_Ljava_lang_String_I;
			}

			/// <summary>
			/// Java passes the building key as a Java string and position as a plain int. The key
			/// is copied into a managed string, and the MapInfo returned by the managed method goes
			/// back to Java as a local reference.
			/// </summary>
			static IntPtr n_GetFloorInBuilding_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_buildingKey, int position)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch.FilteredMapInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var buildingKey = global::Android.Runtime.JNIEnv.GetString (native_buildingKey, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.GetFloorInBuilding (buildingKey, position));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']/method[@name='getFloorInBuilding' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("getFloorInBuilding", "(Ljava/lang/String;I)Lcom/arubanetworks/meridian/maps/MapInfo;", "GetGetFloorInBuilding_Ljava_lang_String_IHandler")]
			public virtual unsafe global::Selnora.Meridian.Maps.MapInfo? GetFloorInBuilding (string? buildingKey, int position)
			{
				// Fetches one MapInfo in a single Java call. For example, ("B1", 0) sends a new
				// Java string "B1" and the int 0; the returned object, or null, is wrapped with
				// ownership of its local reference.
				const string __id = "getFloorInBuilding.(Ljava/lang/String;I)Lcom/arubanetworks/meridian/maps/MapInfo;";
				// NewString copies the managed string into a Java local reference, or IntPtr.Zero
				// for null; the finally block deletes it after the call, whether or not it throws.
				var native_buildingKey = JNIEnv.NewString (buildingKey);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_buildingKey);
					__args [1] = new JniArgumentValue (position);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_buildingKey);
				}
			}

			/// <summary>
			/// Cached callback delegate for setFilter, created lazily on first request.
			/// </summary>
			static Delegate? cb_setFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
			static Delegate GetSetFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_Handler ()
			{
				if (cb_setFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_ == null)
					cb_setFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZLL_V) n_SetFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_);
				return cb_setFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_;
			}

			/// <summary>
			/// Converts the two Java strings and the context into managed values without taking
			/// ownership of Java's references; the booleans arrive as they are.
			/// </summary>
			static void n_SetFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filter, bool isBuildingsThresholdMet, bool isBuildingSelected, IntPtr native_selectedBuilding, IntPtr native_context)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch.FilteredMapInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var filter = global::Android.Runtime.JNIEnv.GetString (native_filter, JniHandleOwnership.DoNotTransfer)!;
				var selectedBuilding = global::Android.Runtime.JNIEnv.GetString (native_selectedBuilding, JniHandleOwnership.DoNotTransfer);
				var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				__this.SetFilter (filter, isBuildingsThresholdMet, isBuildingSelected, selectedBuilding, context);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']/method[@name='setFilter' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.content.Context']]"
			[Register ("setFilter", "(Ljava/lang/String;ZZLjava/lang/String;Landroid/content/Context;)V", "GetSetFilter_Ljava_lang_String_ZZLjava_lang_String_Landroid_content_Context_Handler")]
			public virtual unsafe void SetFilter (string? filter, bool isBuildingsThresholdMet, bool isBuildingSelected, string? selectedBuilding, global::Android.Content.Context? context)
			{
				const string __id = "setFilter.(Ljava/lang/String;ZZLjava/lang/String;Landroid/content/Context;)V";
				// Both strings become Java local references before the try block, and both are
				// deleted in finally. The context needs only KeepAlive, because its handle belongs
				// to its own wrapper.
				var native_filter = JNIEnv.NewString (filter);
				var native_selectedBuilding = JNIEnv.NewString (selectedBuilding);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue (native_filter);
					// The flags must stay in the order the ZZ part of the JNI signature expects,
					// isBuildingsThresholdMet then isBuildingSelected; swapping them would still
					// compile but would pass each value into the other's parameter.
					__args [1] = new JniArgumentValue (isBuildingsThresholdMet);
					__args [2] = new JniArgumentValue (isBuildingSelected);
					__args [3] = new JniArgumentValue (native_selectedBuilding);
					__args [4] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_filter);
					JNIEnv.DeleteLocalRef (native_selectedBuilding);
					GC.KeepAlive (context);
				}
			}

			static Delegate? cb_setMaps_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetSetMaps_Ljava_util_List_Handler ()
			{
				if (cb_setMaps_Ljava_util_List_ == null)
					cb_setMaps_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMaps_Ljava_util_List_);
				return cb_setMaps_Ljava_util_List_;
			}

			/// <summary>
			/// DoNotTransfer means the list wrapper borrows Java's argument reference, which stays
			/// owned by the Java caller.
			/// </summary>
			static void n_SetMaps_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_originalMaps)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch.FilteredMapInfoList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var originalMaps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.FromJniHandle (native_originalMaps, JniHandleOwnership.DoNotTransfer)!;
				__this.SetMaps (originalMaps);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch.FilteredMapInfoList']/method[@name='setMaps' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.arubanetworks.meridian.maps.MapInfo&gt;']]"
			[Register ("setMaps", "(Ljava/util/List;)V", "GetSetMaps_Ljava_util_List_Handler")]
			public virtual unsafe void SetMaps (global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>? originalMaps)
			{
				const string __id = "setMaps.(Ljava/util/List;)V";
				// The managed list is converted to a Java list held as a local reference and
				// deleted in finally. KeepAlive keeps the managed list reachable until Java has
				// finished with the call.
				var native_originalMaps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (originalMaps);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_originalMaps);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_originalMaps);
					GC.KeepAlive (originalMaps);
				}
			}

		}

		/// <summary>
		/// Lookup table for the outer Java class, shared by the outer members and constructors
		/// below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/arubanetworks/meridian/maps/levelpicker/LevelPickerControlSearch", typeof (LevelPickerControlSearch));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These give the runtime base class the outer Java class and managed type, which it
		/// compares against an instance's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object of this class; transfer decides who owns the passed
		/// reference.
		/// </summary>
		protected LevelPickerControlSearch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_isExploreByTouchEnabled;
#pragma warning disable 0169
		static Delegate GetIsExploreByTouchEnabledHandler ()
		{
			if (cb_isExploreByTouchEnabled == null)
				cb_isExploreByTouchEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExploreByTouchEnabled);
			return cb_isExploreByTouchEnabled;
		}

		/// <summary>
		/// Return path for an overriding IsExploreByTouchEnabled: the managed bool is returned to
		/// Java directly, with no conversion.
		/// </summary>
		static bool n_IsExploreByTouchEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsExploreByTouchEnabled;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsExploreByTouchEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch']/method[@name='isExploreByTouchEnabled' and count(parameter)=0]"
			[Register ("isExploreByTouchEnabled", "()Z", "GetIsExploreByTouchEnabledHandler")]
			get {
				const string __id = "isExploreByTouchEnabled.()Z";
				// Each read asks Java again; the value is never stored on the managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// This callback slot and the one for the string overload are kept apart because Java has
		/// two setSelectedLevel methods that differ only in their JNI signatures.
		/// </summary>
		static Delegate? cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_ == null)
				cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_);
			return cb_setSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_;
		}

		static void n_SetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mapKey = global::Java.Lang.Object.GetObject<Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer);
			__this.SetSelectedLevel (mapKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch']/method[@name='setSelectedLevel' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[Register ("setSelectedLevel", "(Lcom/arubanetworks/meridian/editor/EditorKey;)V", "GetSetSelectedLevel_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
		public override unsafe void SetSelectedLevel (global::Selnora.Meridian.Editor.EditorKey? mapKey)
		{
			// Selects a level by key object, and a null key reaches Java as null. Because a string
			// overload also exists, a bare null literal is ambiguous in C# and must be cast to
			// pick one overload.
			const string __id = "setSelectedLevel.(Lcom/arubanetworks/meridian/editor/EditorKey;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (mapKey);
			}
		}

		/// <summary>
		/// Cached callback delegate for the string overload of setSelectedLevel.
		/// </summary>
		static Delegate? cb_setSelectedLevel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSelectedLevel_Ljava_lang_String_Handler ()
		{
			if (cb_setSelectedLevel_Ljava_lang_String_ == null)
				cb_setSelectedLevel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSelectedLevel_Ljava_lang_String_);
			return cb_setSelectedLevel_Ljava_lang_String_;
		}

		static void n_SetSelectedLevel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapId)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The map id is copied out of Java's string into a managed string before the string
			// overload runs.
			var mapId = global::Android.Runtime.JNIEnv.GetString (native_mapId, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSelectedLevel (mapId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch']/method[@name='setSelectedLevel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSelectedLevel", "(Ljava/lang/String;)V", "GetSetSelectedLevel_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSelectedLevel (string? mapId)
		{
			// Selects a level by string id. The id is copied into a Java string that is deleted in
			// finally; no KeepAlive is needed because Java gets its own copy rather than a managed
			// object's handle.
			const string __id = "setSelectedLevel.(Ljava/lang/String;)V";
			var native_mapId = JNIEnv.NewString (mapId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mapId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mapId);
			}
		}

		/// <summary>
		/// Cached callback delegate for toggleExpanded, created on first request.
		/// </summary>
		static Delegate? cb_toggleExpanded;
#pragma warning disable 0169
		static Delegate GetToggleExpandedHandler ()
		{
			if (cb_toggleExpanded == null)
				cb_toggleExpanded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ToggleExpanded);
			return cb_toggleExpanded;
		}

		/// <summary>
		/// Called from Java on a managed subclass instance so that an overriding ToggleExpanded
		/// runs.
		/// </summary>
		static void n_ToggleExpanded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ToggleExpanded ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch']/method[@name='toggleExpanded' and count(parameter)=0]"
		[Register ("toggleExpanded", "()V", "GetToggleExpandedHandler")]
		public override unsafe void ToggleExpanded ()
		{
			// No arguments, so null goes where the argument array would be.
			const string __id = "toggleExpanded.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch']/constructor[@name='LevelPickerControlSearch' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;com.arubanetworks.meridian.maps.MapInfo&gt;'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/util/List;I)V", "")]
		public unsafe LevelPickerControlSearch (global::Android.Content.Context? context, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>? maps, int buildingsThreshold) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The managed list is converted to a Java list as a local reference; the finally block
			// deletes it after construction, whether or not it throws.
			var native_maps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (maps);
			try {
				const string __id = "(Landroid/content/Context;Ljava/util/List;I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_maps);
				// buildingsThreshold is passed to Java unchecked, as the plain int the signature
				// expects.
				__args [2] = new JniArgumentValue (buildingsThreshold);
				// Uses the runtime type of this so a managed subclass gets a Java object of its
				// own class; SetHandle binds the wrapper before FinishCreateInstance completes
				// construction.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The local list reference is released here, and KeepAlive keeps the managed
				// context and list reachable until the JNI call has returned.
				JNIEnv.DeleteLocalRef (native_maps);
				GC.KeepAlive (context);
				GC.KeepAlive (maps);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps.levelpicker']/class[@name='LevelPickerControlSearch']/constructor[@name='LevelPickerControlSearch' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.arubanetworks.meridian.maps.MapOptions'] and parameter[3][@type='java.util.List&lt;com.arubanetworks.meridian.maps.MapInfo&gt;'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/arubanetworks/meridian/maps/MapOptions;Ljava/util/List;I)V", "")]
		public unsafe LevelPickerControlSearch (global::Android.Content.Context? context, global::Selnora.Meridian.Maps.MapOptions? mapOptions, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo>? maps, int buildingsThreshold) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same steps as the three-argument constructor, with mapOptions inserted second to
			// match the order of the JNI signature.
			if (Handle != IntPtr.Zero)
				return;

			var native_maps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (maps);
			try {
				const string __id = "(Landroid/content/Context;Lcom/arubanetworks/meridian/maps/MapOptions;Ljava/util/List;I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A null mapOptions reaches the Java constructor as null.
				__args [1] = new JniArgumentValue ((mapOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapOptions).Handle);
				__args [2] = new JniArgumentValue (native_maps);
				__args [3] = new JniArgumentValue (buildingsThreshold);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Releases the list's local reference and keeps context, mapOptions and maps
				// reachable until the Java constructor has returned.
				JNIEnv.DeleteLocalRef (native_maps);
				GC.KeepAlive (context);
				GC.KeepAlive (mapOptions);
				GC.KeepAlive (maps);
			}
		}
	}
}
