using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='MemoryCache']"
    [Register ("syravo/core/MemoryCache", "", "Syravo.Core.IMemoryCacheInvoker")]
    public interface IMemoryCache : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='MemoryCache']/method[@name='clear' and count(parameter)=0]"
        [Register ("clear", "()V", "GetClearHandler:Syravo.Core.IMemoryCacheInvoker, Syravo.Core")]
        void Clear ();

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='MemoryCache']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("contains", "(Ljava/lang/String;)Z", "GetContains_Ljava_lang_String_Handler:Syravo.Core.IMemoryCacheInvoker, Syravo.Core")]
        bool Contains (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='MemoryCache']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("get", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGet_Ljava_lang_String_Handler:Syravo.Core.IMemoryCacheInvoker, Syravo.Core")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
        Java.Lang.Object Get (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='MemoryCache']/method[@name='getOrDefault' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [Register ("getOrDefault", "(Ljava/lang/String;Ljava/lang/Object;)Ljava/lang/Object;", "GetGetOrDefault_Ljava_lang_String_Ljava_lang_Object_Handler:Syravo.Core.IMemoryCacheInvoker, Syravo.Core")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
        Java.Lang.Object GetOrDefault (string p0, Java.Lang.Object p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='MemoryCache']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
        [Register ("put", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetPut_Ljava_lang_String_Ljava_lang_Object_Handler:Syravo.Core.IMemoryCacheInvoker, Syravo.Core")]
        void Put (string p0, Java.Lang.Object p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='MemoryCache']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler:Syravo.Core.IMemoryCacheInvoker, Syravo.Core")]
        void Remove (string p0);

    }
}
