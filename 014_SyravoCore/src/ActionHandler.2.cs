using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']"
    [Register ("syravo/core/ActionHandler", "", "Syravo.Core.IActionHandlerInvoker")]
    public interface IActionHandler : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Describes the action for display; implementations should return a stable value.
        /// </summary>
        global::Syravo.Core.ActionDescription ActionDescription {
            // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getActionDescription' and count(parameter)=0]"
            [Register ("getActionDescription", "()Lsyravo/core/ActionDescription;", "GetGetActionDescriptionHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
            get;
        }

        /// <summary>
        /// Used to order handlers when several can handle the same action.
        /// </summary>
        int Priority {
            // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getPriority' and count(parameter)=0]"
            [Register ("getPriority", "()I", "GetGetPriorityHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='canHandle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("canHandle", "(Ljava/lang/String;)Z", "GetCanHandle_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
        bool CanHandle (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='handle' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[2][@type='android.content.Context']]"
        [Register ("handle", "(Ljava/util/Map;Landroid/content/Context;)V", "GetHandle_Ljava_util_Map_Landroid_content_Context_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
        void Handle (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0, global::Android.Content.Context p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='updateSettings' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.google.gson.JsonElement&gt;']]"
        [Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
        void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> p0);

    }
}
