/*
 * Exposes the static methods of the Java class com/syravo/util/CollectionUtils to managed code by
 * forwarding each call over JNI. Every method takes the same path. It converts managed arguments
 * into JNI local references (through JavaCollection, JavaList, JavaDictionary or JNIEnv.NewArray)
 * and packs them into a stack-allocated JniArgumentValue buffer. It calls the static Java method
 * through the shared _members by its name-plus-signature key, then wraps the returned reference as
 * a managed IList, IDictionary, Java.Lang.Object, bool or long[]. Each finally block releases the
 * argument references and keeps the managed arguments reachable until the Java call has returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']"
	[global::Android.Runtime.Register ("com/syravo/util/CollectionUtils", DoNotGenerateAcw=true)]
	public class CollectionUtils : global::Java.Lang.Object {
		/// <summary>
		/// The one lookup object shared by every method below, pairing the Java class
		/// "com/syravo/util/CollectionUtils" with this managed type. Every method ID is resolved
		/// through it, so this class name must stay the same as the one in the Register attribute,
		/// or the calls would target a different Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravo/util/CollectionUtils", typeof (CollectionUtils));

		/// <summary>
		/// Hides the base class_ref with this class's own JNI class handle, read from _members. The
		/// reference belongs to _members' peer type, not to whoever reads this property.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the same _members that the static calls use, so
		/// instance-level plumbing and static calls agree on one Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType, this reports to the Java.Lang.Object base which Java class
		/// this binding stands for. Both values come from _members, so they cannot drift apart.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is typeof (CollectionUtils), matching the
		/// Java class reported by ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer tells the wrapper whether to take over
		/// the given reference or leave it with the caller. This is the only constructor declared,
		/// so plain new CollectionUtils () does not compile, and none of the methods below needs an
		/// instance because every one of them is static.
		/// </summary>
		protected CollectionUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='appendOrReplace' and count(parameter)=3 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='com.syravo.func.ZFunc2']]"
		[Register ("appendOrReplace", "(Ljava/util/Collection;Ljava/lang/Object;Lcom/syravo/func/ZFunc2;)Ljava/util/List;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe global::System.Collections.IList AppendOrReplace (global::System.Collections.ICollection collection, global::Java.Lang.Object data, global::Syravo.Func.IZFunc2 matcher)
		{
			// Turns the managed collection into a local reference that Java can read. Local
			// references count against the thread's limited table until they are deleted, which is
			// why the finally block releases it.
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			// data already is a Java.Lang.Object, so JNIEnv.ToLocalJniHandle only needs to produce
			// a local reference to its Java peer. That reference gets its own DeleteLocalRef
			// below.
			var native_data = global::Android.Runtime.JNIEnv.ToLocalJniHandle (data);
			try {
				// Three slots, one for each parameter in
				// "(Ljava/util/Collection;Ljava/lang/Object;Lcom/syravo/func/ZFunc2;)". JNI
				// matches arguments purely by position, so slots 0, 1 and 2 must follow that order
				// exactly.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_collection);
				__args [1] = new JniArgumentValue (native_data);
				// The matcher is passed as its existing handle rather than as a new local
				// reference, so nothing is deleted for it later. A null matcher becomes
				// IntPtr.Zero, which Java receives as null. The cast requires the IZFunc2
				// implementation to derive from Java.Lang.Object; any other implementation throws
				// InvalidCastException before Java is called.
				__args [2] = new JniArgumentValue ((matcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matcher).Handle);
				// The key is the Java method name and its JNI signature joined by a dot. The
				// return part ")Ljava/util/List;" is why the object form of invoke is used here
				// and why the result is wrapped as a list.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("appendOrReplace.(Ljava/util/Collection;Ljava/lang/Object;Lcom/syravo/func/ZFunc2;)Ljava/util/List;", __args);
				// TransferLocalRef gives the returned local reference to the JavaList wrapper, so
				// __rm is not deleted in finally; deleting it here as well would release it twice.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This block runs whether the Java call returns or throws, so both argument
				// references are released on either path. The matcher and the result are absent
				// because this method created no local reference for either of them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				// Keeps the managed arguments reachable until after the call. The matcher in
				// particular travels only as a raw handle, so without this line its wrapper could
				// be collected while Java still uses the object behind it.
				global::System.GC.KeepAlive (collection);
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (matcher);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='associate' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='com.syravo.func.ZFunc1']]"
		[Register ("associate", "(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type","Key"})]
		public static unsafe global::System.Collections.IDictionary Associate (global::System.Collections.ICollection collection, global::Syravo.Func.IZFunc1 keySelectionFunction)
		{
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				// Two slots, for "(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)". The callback
				// here is an IZFunc1, not the IZFunc2 that AppendOrReplace takes, and it goes
				// through the same handle-or-zero conversion.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_collection);
				__args [1] = new JniArgumentValue ((keySelectionFunction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keySelectionFunction).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("associate.(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", __args);
				// The Java result is a java.util.Map, so JavaDictionary wraps it. The managed
				// IDictionary is untyped, and the Java generic names "Type" and "Key" in the
				// attribute give callers no compile-time check on the entries.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::System.GC.KeepAlive (collection);
				// keySelectionFunction has no local reference of its own, only its wrapper's
				// handle, so its wrapper must outlive the Java call.
				global::System.GC.KeepAlive (keySelectionFunction);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='combineLists' and count(parameter)=1 and parameter[1][@type='java.util.List...']]"
		[Register ("combineLists", "([Ljava/util/List;)Ljava/util/List;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe global::System.Collections.IList CombineLists (params global::System.Collections.IList[] lists)
		{
			// Because of params, callers can write CombineLists (a, b). NewArray then builds a
			// two-element Java array for the single "[Ljava/util/List;" parameter.
			var native_lists = global::Android.Runtime.JNIEnv.NewArray (lists);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The whole array travels as one argument, so one slot is enough however many
				// lists are passed.
				__args [0] = new JniArgumentValue (native_lists);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("combineLists.([Ljava/util/List;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Skipped when the caller passes a null array, for example CombineLists ((IList[])
				// null). There is then no managed array to copy into, and the code treats that
				// case as having no array reference to delete.
				if (lists != null) {
					// Writes the Java array's elements back into the managed lists array, so a
					// slot the Java method replaced shows up for the caller. It must run before
					// DeleteLocalRef, because the copy reads through native_array.
					global::Android.Runtime.JNIEnv.CopyArray (native_lists, lists);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lists);
				}
				global::System.GC.KeepAlive (lists);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='copyOf' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("copyOf", "(Ljava/util/List;)Ljava/util/List;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe global::System.Collections.IList CopyOf (global::System.Collections.IList list)
		{
			// JavaList.ToLocalJniHandle accepts any managed IList and produces the java.util.List
			// local reference that "(Ljava/util/List;)" expects.
			var native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_list);
				// Both CopyOf overloads call the Java name "copyOf". Only the signature part of
				// the key, List here and Map in the next method, picks the right Java overload.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copyOf.(Ljava/util/List;)Ljava/util/List;", __args);
				// The wrapper owns a fresh reference from the call. Whether it names the same Java
				// object as the argument depends on the Java method, not on this code.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
				global::System.GC.KeepAlive (list);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='copyOf' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("copyOf", "(Ljava/util/Map;)Ljava/util/Map;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Key","Value"})]
		public static unsafe global::System.Collections.IDictionary CopyOf (global::System.Collections.IDictionary map)
		{
			// The map version of the list overload: JavaDictionary.ToLocalJniHandle produces the
			// java.util.Map local reference that "(Ljava/util/Map;)" expects.
			var native_map = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_map);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copyOf.(Ljava/util/Map;)Ljava/util/Map;", __args);
				// Keys and values come back as untyped entries of IDictionary. The generic names
				// "Key" and "Value" in the attribute exist only on the Java side.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
				global::System.GC.KeepAlive (map);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='ensureEmpty' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("ensureEmpty", "(Ljava/util/List;)Ljava/util/List;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe global::System.Collections.IList EnsureEmpty (global::System.Collections.IList list)
		{
			var native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_list);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("ensureEmpty.(Ljava/util/List;)Ljava/util/List;", __args);
				// The returned list is wrapped on its own, and this code makes no link between it
				// and the list argument, so callers should use the return value.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
				global::System.GC.KeepAlive (list);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='equalsByContents' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='java.util.Collection']]"
		[Register ("equalsByContents", "(Ljava/util/Collection;Ljava/util/Collection;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe bool EqualsByContents (global::System.Collections.ICollection collection1, global::System.Collections.ICollection collection2)
		{
			var native_collection1 = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection1);
			var native_collection2 = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection2);
			try {
				// Two slots for "(Ljava/util/Collection;Ljava/util/Collection;)Z". Swapping them
				// changes which collection Java sees as the first argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_collection1);
				__args [1] = new JniArgumentValue (native_collection2);
				// The trailing "Z" means a Java boolean, so InvokeBooleanMethod is used and its
				// value is returned as is, with no result reference to wrap or release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("equalsByContents.(Ljava/util/Collection;Ljava/util/Collection;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection2);
				global::System.GC.KeepAlive (collection1);
				global::System.GC.KeepAlive (collection2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='filter' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='com.syravo.func.ZFunc1']]"
		[Register ("filter", "(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/List;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe global::System.Collections.IList Filter (global::System.Collections.ICollection collection, global::Syravo.Func.IZFunc1 filer)
		{
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_collection);
				// The callback parameter, spelled filer, is marshalled like every other callback:
				// its handle, or IntPtr.Zero when it is null.
				__args [1] = new JniArgumentValue ((filer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filer).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("filter.(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/List;", __args);
				// Any Collection goes in, but ")Ljava/util/List;" means the result always comes
				// back as a java.util.List wrapped by JavaList.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::System.GC.KeepAlive (collection);
				global::System.GC.KeepAlive (filer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='filter' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='com.syravo.func.ZFunc2']]"
		[Register ("filter", "(Ljava/util/Map;Lcom/syravo/func/ZFunc2;)Ljava/util/Map;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Key","Value"})]
		public static unsafe global::System.Collections.IDictionary Filter (global::System.Collections.IDictionary map, global::Syravo.Func.IZFunc2 filer)
		{
			var native_map = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// IDictionary is itself an ICollection, so the callback type helps choose between
				// the two Filter overloads. A dictionary passed with an IZFunc2 always reaches
				// this one, because it matches that call at least as well as the collection
				// overload in both parameters.
				__args [0] = new JniArgumentValue (native_map);
				__args [1] = new JniArgumentValue ((filer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filer).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("filter.(Ljava/util/Map;Lcom/syravo/func/ZFunc2;)Ljava/util/Map;", __args);
				// The result is a java.util.Map, not a list, wrapped by JavaDictionary with the
				// same transfer of ownership.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (filer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='findFirst' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='com.syravo.func.ZFunc1']]"
		[Register ("findFirst", "(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe global::Java.Lang.Object FindFirst (global::System.Collections.ICollection collection, global::Syravo.Func.IZFunc1 filer)
		{
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_collection);
				__args [1] = new JniArgumentValue ((filer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filer).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("findFirst.(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/lang/Object;", __args);
				// The result is a plain java.lang.Object, so GetObject wraps it as
				// Java.Lang.Object. The generic "Type" does not cross over, and callers must
				// convert the value themselves.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::System.GC.KeepAlive (collection);
				global::System.GC.KeepAlive (filer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='getOrDefault' and count(parameter)=3 and parameter[1][@type='java.util.Map'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.Object']]"
		[Register ("getOrDefault", "(Ljava/util/Map;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Key","Value"})]
		public static unsafe global::Java.Lang.Object GetOrDefault (global::System.Collections.IDictionary map, global::Java.Lang.Object key, global::Java.Lang.Object defaultIfMissing)
		{
			var native_map = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (map);
			var native_key = global::Android.Runtime.JNIEnv.ToLocalJniHandle (key);
			// Each of the three arguments gets its own local reference: JavaDictionary handles the
			// map, and JNIEnv.ToLocalJniHandle handles the two Java.Lang.Object values.
			var native_defaultIfMissing = global::Android.Runtime.JNIEnv.ToLocalJniHandle (defaultIfMissing);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_map);
				__args [1] = new JniArgumentValue (native_key);
				// defaultIfMissing is converted and sent whether or not Java ends up returning it.
				__args [2] = new JniArgumentValue (native_defaultIfMissing);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getOrDefault.(Ljava/util/Map;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Three deletions match the three conversions above. Any new parameter converted
				// to a local reference needs its own DeleteLocalRef here.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_defaultIfMissing);
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (key);
				global::System.GC.KeepAlive (defaultIfMissing);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='groupingBy' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='com.syravo.func.ZFunc1']]"
		[Register ("groupingBy", "(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type","Key"})]
		public static unsafe global::System.Collections.IDictionary GroupingBy (global::System.Collections.ICollection collection, global::Syravo.Func.IZFunc1 groupingFunction)
		{
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_collection);
				// The grouping callback goes in slot 1, after the collection, in the order that
				// "(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)" gives.
				__args [1] = new JniArgumentValue ((groupingFunction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) groupingFunction).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("groupingBy.(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", __args);
				// The map the Java side builds comes back as an untyped IDictionary. Its values
				// are whatever objects Java stored, so callers must convert them.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::System.GC.KeepAlive (collection);
				global::System.GC.KeepAlive (groupingFunction);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='isEmpty' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("isEmpty", "(Ljava/util/Collection;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe bool IsEmpty (global::System.Collections.ICollection collection)
		{
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collection);
				// A boolean result via "Z": nothing comes back that needs wrapping or deleting.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isEmpty.(Ljava/util/Collection;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::System.GC.KeepAlive (collection);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='isEmpty' and count(parameter)=1 and parameter[1][@type='T[]']]"
		[Register ("isEmpty", "([Ljava/lang/Object;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe bool IsEmpty (global::Java.Lang.Object[] array)
		{
			// NewArray builds a Java Object[] for "([Ljava/lang/Object;)Z". A Java.Lang.Object[]
			// is also an ICollection, and C# prefers the more specific array type, so IsEmpty
			// (someArray) and IsEmpty (null) both reach this overload rather than the one above.
			var native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_array);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isEmpty.([Ljava/lang/Object;)Z", __args);
				return __rm;
			} finally {
				if (array != null) {
					// The elements are copied back even though only a bool is returned, so the
					// managed array reflects whatever the Java array holds after the call.
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				global::System.GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='isNotEmpty' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("isNotEmpty", "(Ljava/util/Collection;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe bool IsNotEmpty (global::System.Collections.ICollection collection)
		{
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collection);
				// isNotEmpty is a separate Java call, not a managed negation of IsEmpty, so each
				// result comes from its own Java method.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isNotEmpty.(Ljava/util/Collection;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::System.GC.KeepAlive (collection);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='isNotEmpty' and count(parameter)=1 and parameter[1][@type='T[]']]"
		[Register ("isNotEmpty", "([Ljava/lang/Object;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe bool IsNotEmpty (global::Java.Lang.Object[] array)
		{
			// The same overload rule as IsEmpty applies: arrays and a bare null go to this
			// Java.Lang.Object[] version, which calls "isNotEmpty.([Ljava/lang/Object;)Z".
			var native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_array);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isNotEmpty.([Ljava/lang/Object;)Z", __args);
				return __rm;
			} finally {
				if (array != null) {
					// The copy-back runs before the array reference is deleted, because reading
					// the Java elements needs that reference.
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				global::System.GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='map' and count(parameter)=2 and parameter[1][@type='java.util.Collection'] and parameter[2][@type='com.syravo.func.ZFunc1']]"
		[Register ("map", "(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/List;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type","Return"})]
		public static unsafe global::System.Collections.IList Map (global::System.Collections.ICollection collection, global::Syravo.Func.IZFunc1 mapper)
		{
			var native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_collection);
				// The mapper is marshalled like the other callbacks and fills the second of the
				// two slots.
				__args [1] = new JniArgumentValue ((mapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapper).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("map.(Ljava/util/Collection;Lcom/syravo/func/ZFunc1;)Ljava/util/List;", __args);
				// The input may be any Collection, but ")Ljava/util/List;" makes the result a
				// list.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				global::System.GC.KeepAlive (collection);
				global::System.GC.KeepAlive (mapper);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='map' and count(parameter)=3 and parameter[1][@type='java.util.Map'] and parameter[2][@type='com.syravo.func.ZFunc1'] and parameter[3][@type='com.syravo.func.ZFunc1']]"
		[Register ("map", "(Ljava/util/Map;Lcom/syravo/func/ZFunc1;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Key","Value","ReturnKey","ReturnValue"})]
		public static unsafe global::System.Collections.IDictionary Map (global::System.Collections.IDictionary map, global::Syravo.Func.IZFunc1 keyMapper, global::Syravo.Func.IZFunc1 valueMapper)
		{
			var native_map = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_map);
				// keyMapper and valueMapper are converted independently: passing a null keyMapper
				// with a non-null valueMapper sends one zero handle and one real handle.
				__args [1] = new JniArgumentValue ((keyMapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyMapper).Handle);
				__args [2] = new JniArgumentValue ((valueMapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) valueMapper).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("map.(Ljava/util/Map;Lcom/syravo/func/ZFunc1;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", __args);
				// The Map overloads differ in argument count. Map (dict, f) reaches the collection
				// overload above, and only the three-argument call lands here with a java.util.Map
				// result.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (keyMapper);
				global::System.GC.KeepAlive (valueMapper);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='mapKeys' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='com.syravo.func.ZFunc1']]"
		[Register ("mapKeys", "(Ljava/util/Map;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Key","Value","ReturnKey","ReturnValue"})]
		public static unsafe global::System.Collections.IDictionary MapKeys (global::System.Collections.IDictionary map, global::Syravo.Func.IZFunc1 keyMapper)
		{
			var native_map = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_map);
				// The attribute names four Java generic parameters, but this managed method is not
				// generic, so those names do not constrain callers.
				__args [1] = new JniArgumentValue ((keyMapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyMapper).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("mapKeys.(Ljava/util/Map;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", __args);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (keyMapper);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='mapValues' and count(parameter)=2 and parameter[1][@type='java.util.Map'] and parameter[2][@type='com.syravo.func.ZFunc1']]"
		[Register ("mapValues", "(Ljava/util/Map;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Key","Value","ReturnKey","ReturnValue"})]
		public static unsafe global::System.Collections.IDictionary MapValues (global::System.Collections.IDictionary map, global::Syravo.Func.IZFunc1 valueMapper)
		{
			var native_map = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (map);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_map);
				// Only the value callback is passed, in the second slot, following
				// "(Ljava/util/Map;Lcom/syravo/func/ZFunc1;)".
				__args [1] = new JniArgumentValue ((valueMapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) valueMapper).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("mapValues.(Ljava/util/Map;Lcom/syravo/func/ZFunc1;)Ljava/util/Map;", __args);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
				global::System.GC.KeepAlive (map);
				global::System.GC.KeepAlive (valueMapper);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='toPrimitiveLong' and count(parameter)=1 and parameter[1][@type='java.lang.Long[]']]"
		[Register ("toPrimitiveLong", "([Ljava/lang/Long;)[J", "")]
		public static unsafe long[] ToPrimitiveLong (global::Java.Lang.Long[] array)
		{
			// NewArray builds a Java Long[] from the Java.Lang.Long[] to match the
			// "[Ljava/lang/Long;" parameter.
			var native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_array);
				// "[J" is a Java long[]. Arrays are objects in JNI, so it returns through
				// InvokeObjectMethod rather than a primitive invoke.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toPrimitiveLong.([Ljava/lang/Long;)[J", __args);
				// GetArray with typeof (long) builds a managed long[] from the Java array and
				// takes ownership of the returned reference. The cast is needed because GetArray
				// returns a plain Array.
				return (long[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				if (array != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				global::System.GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='toPrimitiveLong' and count(parameter)=2 and parameter[1][@type='java.lang.Long[]'] and parameter[2][@type='long']]"
		[Register ("toPrimitiveLong", "([Ljava/lang/Long;J)[J", "")]
		public static unsafe long[] ToPrimitiveLong (global::Java.Lang.Long[] array, long valueForNull)
		{
			var native_array = global::Android.Runtime.JNIEnv.NewArray (array);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_array);
				// valueForNull is a primitive long and is passed by value, so it needs no
				// reference and no cleanup. The extra "J" in "([Ljava/lang/Long;J)[J" is what
				// separates this overload from the one-argument version.
				__args [1] = new JniArgumentValue (valueForNull);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toPrimitiveLong.([Ljava/lang/Long;J)[J", __args);
				return (long[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				if (array != null) {
					// As in the other array methods, the elements are copied back into the managed
					// array before its Java reference is released.
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}
				global::System.GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravo.util']/class[@name='CollectionUtils']/method[@name='unmodifiableList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("unmodifiableList", "(Ljava/util/List;)Ljava/util/List;", "")]
		[global::Java.Interop.JavaTypeParameters (new string[] {"Type"})]
		public static unsafe global::System.Collections.IList UnmodifiableList (global::System.Collections.IList list)
		{
			var native_list = global::Android.Runtime.JavaList.ToLocalJniHandle (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_list);
				// The Java method receives the list's local reference and returns a
				// java.util.List, which is wrapped here like the other list results.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("unmodifiableList.(Ljava/util/List;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument reference is released in finally, so it does not outlast this call
				// on either a normal return or a throw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_list);
				global::System.GC.KeepAlive (list);
			}
		}

	}
}
