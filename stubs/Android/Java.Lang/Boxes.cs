// Stand-in for java.lang's String, StringBuilder, Character, Integer, Long, Double, Boolean, Class, Enum and ICharSequence: managed values carried as Java peers.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public interface ICharSequence : IJavaObject
	{
		int Length ();
		char CharAt (int index);
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value; }
		public int Length () => value.Length;
		public char CharAt (int index) => value [index];
		public override string ToString () => value;
		public override bool Equals (object obj) => obj is String s && s.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}

	public sealed class StringBuilder : Object, ICharSequence
	{
		readonly System.Text.StringBuilder value = new System.Text.StringBuilder ();
		public StringBuilder Append (char c) { value.Append (c); return this; }
		public int Length () => value.Length;
		public char CharAt (int index) => value [index];
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.ToString (start, end - start));
		public override string ToString () => value.ToString ();
	}

	public static class Character
	{
		public static bool IsDigit (char c) => char.IsDigit (c);
	}

	public sealed class Integer : Object
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public int IntValue () => value;
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Integer i && i.value == value;
		public override int GetHashCode () => value;
		public static explicit operator int (Integer value) => value.value;
	}

	public sealed class Long : Object
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Long l && l.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator long (Long value) => value.value;
	}

	public sealed class Double : Object
	{
		readonly double value;
		public Double (double value) { this.value = value; }
		/// <summary>
		/// Java's Double.toString writes 1.0 as "1.0"; this gives "1", the invariant .NET form.
		/// </summary>
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public override bool Equals (object obj) => obj is Double d && d.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator double (Double value) => value.value;
	}

	public sealed class Boolean : Object
	{
		readonly bool value;
		public Boolean (bool value) { this.value = value; }
		public override string ToString () => value ? "true" : "false";
		public override bool Equals (object obj) => obj is Boolean b && b.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator bool (Boolean value) => value.value;
	}

	public sealed partial class Class : Object
	{
		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		// The handle stays the type's, so Name and GetDeclaredField read the type back.
		public static Class FromType (Type type) => new Class (JNIEnv.Register (type), JniHandleOwnership.TransferLocalRef | JniHandleOwnership.DoNotRegister);
		/// <summary>
		/// Java's getName gives a Java name such as java.lang.Object. This gives the managed full
		/// name, such as Java.Lang.Object, or null when the handle does not map to a Type.
		/// </summary>
		public string Name => (JNIEnv.Lookup (Handle) as Type)?.FullName;
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object, Java.IO.ISerializable
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// Always 0 here; Java gives the constant's position in its declaration.
		/// </summary>
		public int Ordinal () => default;
	}
}
