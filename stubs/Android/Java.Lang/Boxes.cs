// Stand-in for java.lang's String, Integer, Long, Double, Boolean, Class, Enum and ICharSequence: managed values carried as Java peers.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public interface ICharSequence : IJavaObject
	{
		int Length ();
		char CharAt (int index);
	}

	public interface IComparable : IJavaObject
	{
		int CompareTo (Object o);
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	public interface IIterable : IJavaObject
	{
	}

	public interface ICloneable : IJavaObject
	{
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

	public abstract class Number : Object
	{
		protected Number () { }
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual int IntValue () => (int) LongValue ();
		public abstract long LongValue ();
		public virtual double DoubleValue () => LongValue ();
		public virtual float FloatValue () => (float) DoubleValue ();
	}

	public sealed class Integer : Number
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public override long LongValue () => value;
		public static Integer ValueOf (int value) => new Integer (value);
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Integer i && i.value == value;
		public override int GetHashCode () => value;
		public static explicit operator int (Integer value) => value.value;
	}

	public sealed class Long : Number
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public override long LongValue () => value;
		public static Long ValueOf (long value) => new Long (value);
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Long l && l.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator long (Long value) => value.value;
	}

	public sealed class Double : Number
	{
		readonly double value;
		public Double (double value) { this.value = value; }
		public override long LongValue () => (long) value;
		public override double DoubleValue () => value;
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public override bool Equals (object obj) => obj is Double d && d.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator double (Double value) => value.value;
	}

	public sealed class Boolean : Object
	{
		readonly bool value;
		public Boolean (bool value) { this.value = value; }
		public bool BooleanValue () => value;
		public static Boolean ValueOf (bool value) => new Boolean (value);
		public override string ToString () => value ? "true" : "false";
		public override bool Equals (object obj) => obj is Boolean b && b.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public static explicit operator bool (Boolean value) => value.value;
	}

	public sealed class Class : Object
	{
		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Class FromType (Type type) => new Class (JNIEnv.Register (type), JniHandleOwnership.TransferLocalRef);
		public string Name => (JNIEnv.Lookup (Handle) as Type)?.FullName;
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object, IComparable, Java.IO.ISerializable
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int CompareTo (Object o) => 0;
		public virtual string Name () => null;
		public virtual int Ordinal () => 0;
	}
}
