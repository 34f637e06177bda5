// Stand-in for Java.Interop's JniObjectReference, JniArgumentValue and IJavaPeerable: a reference is a plain number from the peer table.
using System;

namespace Java.Interop
{
	public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }

	public struct JniObjectReference
	{
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;

		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local)
		{
			Handle = handle;
			Type = handle == IntPtr.Zero ? JniObjectReferenceType.Invalid : type;
		}
	}

	/// <summary>
	/// Java.Interop's JniArgumentValue is an explicit-layout union that puts every kind in one
	/// 8-byte slot. This stub keeps integers, floating values and references in three separate
	/// fields, and a float is widened into Double.
	/// </summary>
	public struct JniArgumentValue
	{
		public readonly long Value;
		public readonly double Double;
		public readonly IntPtr Reference;

		public JniArgumentValue (bool value) : this () { Value = value ? 1 : 0; }
		public JniArgumentValue (sbyte value) : this () { Value = value; }
		public JniArgumentValue (char value) : this () { Value = value; }
		public JniArgumentValue (short value) : this () { Value = value; }
		public JniArgumentValue (int value) : this () { Value = value; }
		public JniArgumentValue (long value) : this () { Value = value; }
		public JniArgumentValue (float value) : this () { Double = value; }
		public JniArgumentValue (double value) : this () { Double = value; }
		public JniArgumentValue (IntPtr value) : this () { Reference = value; }
		public JniArgumentValue (JniObjectReference value) : this () { Reference = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) : this () { Reference = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
	}

	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string [] TypeParameters { get; }
	}
}
