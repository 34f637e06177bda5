using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='BaseStorage']"
    [Register ("syravo/core/BaseStorage", "", "Syravo.Core.IBaseStorageInvoker")]
    public interface IBaseStorage : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BaseStorage']/method[@name='clear' and count(parameter)=0]"
        [Register ("clear", "()V", "GetClearHandler:Syravo.Core.IBaseStorageInvoker, Syravo.Core")]
        void Clear ();

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BaseStorage']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler:Syravo.Core.IBaseStorageInvoker, Syravo.Core")]
        string Get (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BaseStorage']/method[@name='get' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Class&lt;E&gt;']]"
        [Register ("get", "(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/Object;", "GetGet_Ljava_lang_String_Ljava_lang_Class_Handler:Syravo.Core.IBaseStorageInvoker, Syravo.Core")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"E"})]
        Java.Lang.Object Get (string p0, global::Java.Lang.Class p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BaseStorage']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [Register ("put", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetPut_Ljava_lang_String_Ljava_lang_Object_Handler:Syravo.Core.IBaseStorageInvoker, Syravo.Core")]
        void Put (string p0, Java.Lang.Object p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BaseStorage']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("put", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPut_Ljava_lang_String_Ljava_lang_String_Handler:Syravo.Core.IBaseStorageInvoker, Syravo.Core")]
        void Put (string p0, string p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='BaseStorage']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler:Syravo.Core.IBaseStorageInvoker, Syravo.Core")]
        void Remove (string p0);

    }
}
