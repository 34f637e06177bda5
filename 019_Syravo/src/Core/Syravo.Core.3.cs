#pragma warning disable 1591

internal delegate void _JniMarshal_PPI_V (nint p0, nint p1, int p2);
internal delegate nint _JniMarshal_PPLLL_L (nint p0, nint p1, nint p2, nint p3, nint p4);
internal delegate nint _JniMarshal_PPLL_L (nint p0, nint p1, nint p2, nint p3);
internal delegate void _JniMarshal_PPLL_V (nint p0, nint p1, nint p2, nint p3);
internal delegate nint _JniMarshal_PPL_L (nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPL_V (nint p0, nint p1, nint p2);
internal delegate bool _JniMarshal_PPL_Z (nint p0, nint p1, nint p2);
internal delegate nint _JniMarshal_PPZ_L (nint p0, nint p1, bool p2);
internal delegate void _JniMarshal_PPZ_V (nint p0, nint p1, bool p2);
internal delegate int _JniMarshal_PP_I (nint p0, nint p1);
internal delegate long _JniMarshal_PP_J (nint p0, nint p1);
internal delegate nint _JniMarshal_PP_L (nint p0, nint p1);
internal delegate void _JniMarshal_PP_V (nint p0, nint p1);
internal delegate bool _JniMarshal_PP_Z (nint p0, nint p1);

namespace Syravo.Core {
	[global::Android.Runtime.Register ("syravo/core/ActionHandler", "", "Syravo.Core.IActionHandlerInvoker")]
	public partial interface IActionHandler : global::Android.Runtime.IJavaObject {
		global::Syravo.Core.ActionDescription ActionDescription {
			// The third Register argument names a static method on the invoker type, in
			// "Method:Type, Assembly" form, that supplies the native callback. Renaming the
			// invoker, the method or the assembly breaks binding at run time.
			[global::Android.Runtime.Register ("getActionDescription", "()Lsyravo/core/ActionDescription;", "GetGetActionDescriptionHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")] get;
		}

		int Priority {
			[global::Android.Runtime.Register ("getPriority", "()I", "GetGetPriorityHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")] get;
		}

		/// <summary>
		/// The JNI descriptor must match the Java method exactly. Changing the parameter type here
		/// without changing "(Ljava/lang/String;)Z" makes the lookup fail.
		/// </summary>
		[global::Android.Runtime.Register ("canHandle", "(Ljava/lang/String;)Z", "GetCanHandle_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		bool CanHandle (string? p0);

		/// <summary>
		/// The Java side receives a java.util.Map and an android.content.Context, so the dictionary
		/// is marshalled across the boundary.
		/// </summary>
		[global::Android.Runtime.Register ("handle", "(Ljava/util/Map;Landroid/content/Context;)V", "GetHandle_Ljava_util_Map_Landroid_content_Context_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		void Handle (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? p0, global::Android.Content.Context? p1);

		[global::Android.Runtime.Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement?>? p0);
	}

	[global::Android.Runtime.Register ("syravo/core/ActionHandlerRegistry", "", "Syravo.Core.IActionHandlerRegistryInvoker")]
	public partial interface IActionHandlerRegistry : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("add", "(Lsyravo/core/ActionHandler;)V", "GetAdd_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void Add (global::Syravo.Core.IActionHandler? p0);

		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void Clear ();

		/// <summary>
		/// The descriptor returns one ActionHandler, while handlersByAction returns a
		/// java.util.List of them for the same action string.
		/// </summary>
		[global::Android.Runtime.Register ("handlerByAction", "(Ljava/lang/String;)Lsyravo/core/ActionHandler;", "GetHandlerByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		global::Syravo.Core.IActionHandler? HandlerByAction (string? p0);

		[global::Android.Runtime.Register ("handlersByAction", "(Ljava/lang/String;)Ljava/util/List;", "GetHandlersByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler?>? HandlersByAction (string? p0);

		[global::Android.Runtime.Register ("remove", "(Lsyravo/core/ActionHandler;)V", "GetRemove_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void Remove (global::Syravo.Core.IActionHandler? p0);

		[global::Android.Runtime.Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement?>? p0);
	}
}

#pragma warning restore 1591
