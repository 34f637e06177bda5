// Stand-in for java.io as the bindings name it: ISerializable, ICloseable, File, Reader and Writer.
using System;
using Android.Runtime;

namespace Java.IO
{
	public interface ISerializable : IJavaObject
	{
	}

	public interface ICloseable : IJavaObject
	{
		void Close ();
	}

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		public File (string path) { Path = path; }
		public File (File parent, string child) { Path = System.IO.Path.Combine (parent.Path, child); }
		public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Path { get; }
		/// <summary>
		/// GetFullPath also resolves . and .. segments, which java.io.File's getAbsolutePath leaves
		/// in place.
		/// </summary>
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
		public bool Exists () => System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path);
		public override string ToString () => Path;
	}

	[Register ("java/io/Reader", DoNotGenerateAcw = true)]
	public abstract class Reader : Java.Lang.Object, ICloseable
	{
		protected Reader () { }
		protected Reader (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract void Close ();
	}

	[Register ("java/io/Writer", DoNotGenerateAcw = true)]
	public abstract class Writer : Java.Lang.Object, ICloseable
	{
		protected Writer () { }
		protected Writer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract void Close ();
	}
}
