using System;
using Android.Util;
using Android.Runtime;

namespace Selnora.Meridian.Log
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arubanetworks.meridian.log']/interface[@name='MeridianLogAdapter']"
	[Register ("com/arubanetworks/meridian/log/MeridianLogAdapter", "", "Selnora.Meridian.Log.IMeridianLogAdapterInvoker")]
	public interface IMeridianLogAdapter : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/interface[@name='MeridianLogAdapter']/method[@name='d' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Selnora.Meridian.Log.IMeridianLogAdapterInvoker, Selnora.Meridian")]
		void D (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/interface[@name='MeridianLogAdapter']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Selnora.Meridian.Log.IMeridianLogAdapterInvoker, Selnora.Meridian")]
		void E (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/interface[@name='MeridianLogAdapter']/method[@name='i' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Selnora.Meridian.Log.IMeridianLogAdapterInvoker, Selnora.Meridian")]
		void I (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/interface[@name='MeridianLogAdapter']/method[@name='v' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("v", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetV_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Selnora.Meridian.Log.IMeridianLogAdapterInvoker, Selnora.Meridian")]
		void V (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/interface[@name='MeridianLogAdapter']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Selnora.Meridian.Log.IMeridianLogAdapterInvoker, Selnora.Meridian")]
		void W (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/interface[@name='MeridianLogAdapter']/method[@name='wtf' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("wtf", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetWtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Selnora.Meridian.Log.IMeridianLogAdapterInvoker, Selnora.Meridian")]
		void Wtf (string p0, string p1, global::Java.Lang.Throwable p2);

	}
}
