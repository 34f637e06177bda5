// Stand-in for more of java.lang, java.util, java.security and Android.Runtime as the library calls them: the Android CA store is empty here, enumerations walk a list.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/SecurityException", DoNotGenerateAcw = true)]
	public class SecurityException : RuntimeException
	{
		public SecurityException (string message) : base (message) { }
		public SecurityException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException (string message) : base (message) { }
	}

	[Register ("java/lang/Error", DoNotGenerateAcw = true)]
	public class Error : Throwable
	{
		public Error (string message) : base (message) { }
		public Error (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Java.Util
{
	public interface IEnumeration : IJavaObject
	{
		bool HasMoreElements { get; }
		Java.Lang.Object NextElement ();
	}
}

namespace Java.Security
{
	using Java.Security.Cert;

	[Register ("java/security/KeyStoreException", DoNotGenerateAcw = true)]
	public class KeyStoreException : Java.Lang.Exception
	{
		public KeyStoreException (string message) : base (message) { }
	}

	[Register ("java/security/KeyStore", DoNotGenerateAcw = true)]
	public sealed class KeyStore : Java.Lang.Object
	{
		readonly Dictionary<string, Certificate> entries = new Dictionary<string, Certificate> ();

		/// <summary>
		/// Any type name is accepted, where Java throws KeyStoreException for an unknown one.
		/// </summary>
		public static KeyStore GetInstance (string type) => new KeyStore ();
		public void Load (ILoadStoreParameter param) { }

		public interface ILoadStoreParameter : IJavaObject
		{
		}
		public Java.Util.IEnumeration Aliases () => new Enumeration (new List<Java.Lang.Object> (System.Linq.Enumerable.Select (entries.Keys, k => (Java.Lang.Object) k)));
		public Certificate GetCertificate (string alias) => entries.TryGetValue (alias, out var c) ? c : null;

		sealed class Enumeration : Java.Lang.Object, Java.Util.IEnumeration
		{
			readonly List<Java.Lang.Object> items;
			int next;
			public Enumeration (List<Java.Lang.Object> items) { this.items = items; }
			public bool HasMoreElements => next < items.Count;
			/// <summary>
			/// Past the end, the list indexer throws ArgumentOutOfRangeException, where Java throws
			/// NoSuchElementException.
			/// </summary>
			public Java.Lang.Object NextElement () => items [next++];
		}
	}
}

namespace Java.Security.Cert
{
	[Register ("java/security/cert/CertificateException", DoNotGenerateAcw = true)]
	public class CertificateException : Java.Security.GeneralSecurityException
	{
		public CertificateException (string message) : base (message) { }
	}

	public abstract partial class Certificate
	{
		/// <summary>
		/// Null here; Java returns the certificate's encoded bytes.
		/// </summary>
		public virtual byte [] GetEncoded () => null;
	}
}

namespace Java.Security
{
	[Register ("java/security/GeneralSecurityException", DoNotGenerateAcw = true)]
	public class GeneralSecurityException : Java.Lang.Exception
	{
		public GeneralSecurityException (string message) : base (message) { }
	}
}

namespace Java.Security.Spec
{
	// Only named by a using line; nothing is called.
	public interface IKeySpec : IJavaObject
	{
	}
}

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}
}
