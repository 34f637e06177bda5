// Stand-in for Xamarin.Android's JNIEnv: no Java VM; a handle is a number in a table of managed peers (objects, strings, arrays, lists), and a Java call returns the type's default.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		static long last;
		static readonly ConcurrentDictionary<IntPtr, object> peers = new ConcurrentDictionary<IntPtr, object> ();

		/// <summary>
		/// Always zero here, where Xamarin.Android gives the current thread's JNIEnv pointer.
		/// </summary>
		public static IntPtr Handle => IntPtr.Zero;

		internal static IntPtr NewPeerHandle () => new IntPtr (Interlocked.Increment (ref last));

		internal static IntPtr Register (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = NewPeerHandle ();
			peers [handle] = value;
			return handle;
		}

		internal static void Register (IntPtr handle, object value)
		{
			if (handle != IntPtr.Zero)
				peers [handle] = value;
		}

		internal static object Lookup (IntPtr handle)
			=> handle != IntPtr.Zero && peers.TryGetValue (handle, out var value) ? value : null;

		internal static void Forget (IntPtr handle) => peers.TryRemove (handle, out _);

		public static IntPtr NewString (string text) => Register (text);
		public static IntPtr NewString (Java.Lang.ICharSequence text) => Register (text?.ToString ());
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => Lookup (value) as string ?? Lookup (value)?.ToString ();

		// A local reference is a second number for the same peer, so deleting it leaves the peer registered.
		public static IntPtr ToLocalJniHandle (IJavaObject value) => Register (value);
		public static IntPtr ToLocalJniHandle (string value) => NewString (value);

		public static IntPtr NewArray<T> (T [] array) => Register (array);
		/// <summary>
		/// Hands back the registered array itself and ignores elementType and transfer, where
		/// Xamarin.Android copies the Java array's elements into a new managed array.
		/// </summary>
		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType) => Lookup (array) as Array;
		public static T [] GetArray<T> (IntPtr array) => Lookup (array) as T [];
		public static void CopyArray<T> (T [] source, IntPtr destination)
		{
			if (Lookup (destination) is T [] target && source != null && !ReferenceEquals (source, target))
				Array.Copy (source, target, Math.Min (source.Length, target.Length));
		}
		public static void CopyArray<T> (IntPtr source, T [] destination)
		{
			if (Lookup (source) is T [] from && destination != null && !ReferenceEquals (from, destination))
				Array.Copy (from, destination, Math.Min (from.Length, destination.Length));
		}

		public static void DeleteLocalRef (IntPtr handle) => Forget (handle);
		/// <summary>
		/// Keeps the peer registered, where Xamarin.Android releases the JNI global reference.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr handle) { }
		/// <summary>
		/// Returns the same number, where Xamarin.Android makes a new, separate global reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static IntPtr GetObjectClass (IntPtr handle) => handle == IntPtr.Zero ? IntPtr.Zero : NewPeerHandle ();
		/// <summary>
		/// True for any pair, where Xamarin.Android asks the Java VM.
		/// </summary>
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => true;
		public static string GetClassNameFromInstance (IntPtr handle) => Lookup (handle)?.GetType ().FullName;
		/// <summary>
		/// Only the managed full name with slashes, so Java.Lang.Object gives Java/Lang/Object,
		/// where Xamarin.Android maps a bound type to its Java name, such as java/lang/Object.
		/// </summary>
		public static string GetJniName (Type type) => type?.FullName?.Replace ('.', '/');
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = Register (classname);
			return cachedJniClassHandle;
		}
		public static IntPtr FindClass (string classname) => Register (classname);

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => NewPeerHandle ();
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => NewPeerHandle ();
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => NewPeerHandle ();
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => NewPeerHandle ();

		public static IntPtr StartCreateInstance (Type type, string signature, params JValue [] args) => NewPeerHandle ();
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] args) => NewPeerHandle ();
		public static IntPtr StartCreateInstance (IntPtr klass, IntPtr constructorId, params JValue [] args) => NewPeerHandle ();
		public static unsafe IntPtr StartCreateInstance (IntPtr klass, IntPtr constructorId, JValue* args) => NewPeerHandle ();
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue [] args) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr klass, IntPtr constructorId, params JValue [] args) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr klass, IntPtr constructorId, JValue* args) { }

		public static void CallVoidMethod (IntPtr instance, IntPtr method, params JValue [] args) { }
		public static unsafe void CallVoidMethod (IntPtr instance, IntPtr method, JValue* args) { }
		public static void CallNonvirtualVoidMethod (IntPtr instance, IntPtr klass, IntPtr method, params JValue [] args) { }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr instance, IntPtr klass, IntPtr method, JValue* args) { }
		public static IntPtr CallObjectMethod (IntPtr instance, IntPtr method, params JValue [] args) => IntPtr.Zero;
		public static unsafe IntPtr CallObjectMethod (IntPtr instance, IntPtr method, JValue* args) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr instance, IntPtr klass, IntPtr method, params JValue [] args) => IntPtr.Zero;
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr instance, IntPtr klass, IntPtr method, JValue* args) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr klass, IntPtr method, params JValue [] args) => IntPtr.Zero;
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr klass, IntPtr method, JValue* args) => IntPtr.Zero;
		public static bool CallBooleanMethod (IntPtr instance, IntPtr method, params JValue [] args) => false;
		public static unsafe bool CallBooleanMethod (IntPtr instance, IntPtr method, JValue* args) => false;
		public static int CallIntMethod (IntPtr instance, IntPtr method, params JValue [] args) => 0;
		public static unsafe int CallIntMethod (IntPtr instance, IntPtr method, JValue* args) => 0;
		public static IntPtr GetStaticObjectField (IntPtr klass, IntPtr field) => IntPtr.Zero;
	}

	public struct JValue
	{
		public readonly long Value;
		public readonly double Double;
		public readonly IntPtr Reference;

		public JValue (bool value) : this () { Value = value ? 1 : 0; }
		public JValue (sbyte value) : this () { Value = value; }
		public JValue (char value) : this () { Value = value; }
		public JValue (short value) : this () { Value = value; }
		public JValue (int value) : this () { Value = value; }
		public JValue (long value) : this () { Value = value; }
		public JValue (float value) : this () { Double = value; }
		public JValue (double value) : this () { Double = value; }
		public JValue (IntPtr value) : this () { Reference = value; }
		public JValue (IJavaObject value) : this () { Reference = value == null ? IntPtr.Zero : value.Handle; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	// Keeps a member from the linker; nothing links here.
	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
		public bool Conditional { get; set; }
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface) { }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unwrapped, where Xamarin.Android wraps it to marshal exceptions
		/// across the boundary.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class Extensions
	{
		/// <summary>
		/// A mismatch gives null in this stub, unlike Xamarin.Android, which throws
		/// InvalidCastException.
		/// </summary>
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
			=> instance as TResult;
	}
}
