// Stand-in for Xamarin.Android's JavaList, JavaDictionary, JavaCollection, JavaArray and stream adapters: a managed collection or stream is passed by its number in JNIEnv's peer table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Android.Runtime
{
	public class JavaList : Java.Lang.Object
	{
		/// <summary>
		/// Returns the registered managed collection itself, so changes reach the caller's object,
		/// where Xamarin.Android wraps the Java collection instead.
		/// </summary>
		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as IList;
		/// <summary>
		/// Registers the same object, where Xamarin.Android copies the items into a new Java
		/// collection.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IList items) => JNIEnv.Register (items);
	}

	public class JavaList<T> : JavaList
	{
		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as IList<T>;
		public static IntPtr ToLocalJniHandle (IList<T> items) => JNIEnv.Register (items);
	}

	public class JavaDictionary : Java.Lang.Object
	{
		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as IDictionary;
		public static IntPtr ToLocalJniHandle (IDictionary items) => JNIEnv.Register (items);
	}

	public class JavaDictionary<K, V> : JavaDictionary
	{
		public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as IDictionary<K, V>;
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items) => JNIEnv.Register (items);
	}

	public class JavaCollection : Java.Lang.Object
	{
		public static ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as ICollection;
		public static IntPtr ToLocalJniHandle (ICollection items) => JNIEnv.Register (items);
	}

	public class JavaCollection<T> : JavaCollection
	{
		public static new ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as ICollection<T>;
		public static IntPtr ToLocalJniHandle (ICollection<T> items) => JNIEnv.Register (items);
	}

	public class JavaArray<T> : Java.Lang.Object
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as IList<T>;
		public static IntPtr ToLocalJniHandle (IList<T> items) => JNIEnv.Register (items);
	}

	public static class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (Stream stream) => JNIEnv.Register (stream);
	}

	public static class InputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as Stream;
	}

	public static class OutputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (Stream stream) => JNIEnv.Register (stream);
	}

	public static class OutputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as Stream;
	}
}
