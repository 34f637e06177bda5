using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']"
    [Register ("syravo/core/ActionHandlerRegistry", "", "Syravo.Core.IActionHandlerRegistryInvoker")]
    public interface IActionHandlerRegistry : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='add' and count(parameter)=1 and parameter[1][@type='syravo.core.ActionHandler']]"
        [Register ("add", "(Lsyravo/core/ActionHandler;)V", "GetAdd_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void Add (global::Syravo.Core.IActionHandler p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='clear' and count(parameter)=0]"
        [Register ("clear", "()V", "GetClearHandler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void Clear ();

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='handlerByAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("handlerByAction", "(Ljava/lang/String;)Lsyravo/core/ActionHandler;", "GetHandlerByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        global::Syravo.Core.IActionHandler HandlerByAction (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='handlersByAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("handlersByAction", "(Ljava/lang/String;)Ljava/util/List;", "GetHandlersByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler> HandlersByAction (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='syravo.core.ActionHandler']]"
        [Register ("remove", "(Lsyravo/core/ActionHandler;)V", "GetRemove_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void Remove (global::Syravo.Core.IActionHandler p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='updateSettings' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.google.gson.JsonElement&gt;']]"
        [Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> p0);

    }
}
