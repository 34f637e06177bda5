// Stand-in for java.security.cert and java.lang.reflect as the bindings name them: certificates and type markers.
using System;
using Android.Runtime;

namespace Java.Security.Cert
{
	[Register ("java/security/cert/Certificate", DoNotGenerateAcw = true)]
	public abstract partial class Certificate : Java.Lang.Object
	{
		protected Certificate () { }
		protected Certificate (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/security/cert/X509Certificate", DoNotGenerateAcw = true)]
	public abstract class X509Certificate : Certificate
	{
		protected X509Certificate () { }
		protected X509Certificate (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Lang.Reflect
{
	public interface IType : IJavaObject
	{
	}
}
