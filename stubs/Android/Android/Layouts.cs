// Stand-in for Android's resource lookup and layout inflation: the app's Resource designer class (that of the context, else of the application, else of an app that ships its resources) names each id; the app ships its Resources/layout/*.xml and Resources/values/strings.xml embedded as "layout/NAME.xml" and "values/strings.xml"; inflating builds the views those files name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// The designer's ids are the packaged ones already: nothing to rewrite.
		public static void UpdateIdValues () { }
	}
}

namespace Android.Content.Res
{
	public class ResourcesNotFoundException : Java.Lang.RuntimeException
	{
		public ResourcesNotFoundException (string message) : base (message) { }
	}

	// Finds the app's Resource designer class and the resource files embedded in its assembly.
	internal static partial class AppResources
	{
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		// The app's assembly: the context's own or that of the context it wraps, else the application's.
		static IEnumerable<Assembly> AssembliesFor (Context context)
		{
			for (var c = context; c != null; c = (c as ContextWrapper)?.BaseContext)
				yield return c.GetType ().Assembly;
			// A context that is no app component (a plain wrapper, say): the app whose code asks (the nearest caller that ships resources), else the application's, else any app that ships them.
			foreach (var frame in new System.Diagnostics.StackTrace ().GetFrames ()) {
				var caller = frame.GetMethod ()?.DeclaringType?.Assembly;
				if (caller != null && ShipsResources (caller))
					yield return caller;
			}
			if (Android.App.Application.Context != null)
				yield return Android.App.Application.Context.GetType ().Assembly;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				if (ShipsResources (assembly))
					yield return assembly;
		}

		static bool ShipsResources (Assembly assembly) =>
			!assembly.IsDynamic && assembly.GetManifestResourceNames ().Any (n => n.StartsWith ("layout/", StringComparison.Ordinal) || n == "values/strings.xml");

		static Type KindType (Assembly assembly, string kind) =>
			assembly.GetTypes ().FirstOrDefault (t => t.Name == kind && t.DeclaringType?.Name == "Resource" && t.DeclaringType.DeclaringType == null);

		public static string NameOf (Context context, string kind, int id)
		{
			foreach (var assembly in AssembliesFor (context)) {
				var field = KindType (assembly, kind)?.GetFields (BindingFlags.Public | BindingFlags.Static)
					.FirstOrDefault (f => f.IsLiteral && f.FieldType == typeof (int) && (int) f.GetRawConstantValue () == id);
				if (field != null)
					return field.Name;
			}
			return null;
		}

		public static int IdOf (Context context, string kind, string name)
		{
			foreach (var assembly in AssembliesFor (context)) {
				var field = KindType (assembly, kind)?.GetField (name.Replace ('.', '_'), BindingFlags.Public | BindingFlags.Static);
				if (field != null)
					return (int) field.GetValue (null);
			}
			throw new ResourcesNotFoundException ($"No {kind} resource named {name}.");
		}

		static XDocument Load (Context context, string path)
		{
			foreach (var assembly in AssembliesFor (context)) {
				using var stream = assembly.GetManifestResourceStream (path);
				if (stream != null)
					return XDocument.Load (stream);
			}
			return null;
		}

		public static string GetString (Context context, int resId)
		{
			var name = NameOf (context, "String", resId)
				?? throw new ResourcesNotFoundException ($"String resource ID #0x{resId:x}");
			var value = Load (context, "values/strings.xml")?.Root?.Elements ("string").FirstOrDefault (e => (string) e.Attribute ("name") == name);
			return value != null ? value.Value : name;
		}

		public static View Inflate (Context context, int layoutResId, ViewGroup root, bool attachToRoot)
		{
			var name = NameOf (context, "Layout", layoutResId)
				?? throw new ResourcesNotFoundException ($"Layout resource ID #0x{layoutResId:x}");
			var document = Load (context, $"layout/{name}.xml")
				?? throw new ResourcesNotFoundException ($"Layout file layout/{name}.xml is not shipped.");
			var view = Build (context, document.Root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		static View Build (Context context, XElement element)
		{
			var type = ViewType (element.Name.LocalName);
			var constructor = type.GetConstructor (new [] { typeof (Context) });
			var view = constructor != null
				? (View) constructor.Invoke (new object [] { context })
				: (View) Activator.CreateInstance (type, context, null);

			var id = (string) element.Attribute (AndroidNs + "id");
			if (id != null && id.StartsWith ("@android:id/", StringComparison.Ordinal))
				view.Id = (int) typeof (Android.Resource.Id).GetFields ().Single (f => string.Equals (f.Name, id.Substring (12), StringComparison.OrdinalIgnoreCase)).GetValue (null);
			else if (id != null)
				view.Id = IdOf (context, "Id", id.Substring (id.IndexOf ('/') + 1));

			var text = (string) element.Attribute (AndroidNs + "text");
			if (text != null && view is Android.Widget.TextView textView)
				textView.Text = text.StartsWith ("@string/", StringComparison.Ordinal)
					? GetString (context, IdOf (context, "String", text.Substring (8)))
					: text;

			switch ((string) element.Attribute (AndroidNs + "visibility")) {
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			case "gone": view.Visibility = ViewStates.Gone; break;
			}
			if ((string) element.Attribute (AndroidNs + "enabled") == "false")
				view.Enabled = false;

			foreach (var child in element.Elements ()) {
				if (view is not ViewGroup group)
					throw new InvalidOperationException ($"{element.Name.LocalName} cannot hold child views.");
				group.AddView (Build (context, child));
			}
			view.FinishInflate ();
			return view;
		}

		// A plain tag names an android.widget or android.view class; a dotted tag names a library or app class by its Java or .NET name.
		static Type ViewType (string tag)
		{
			var types = AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).SelectMany (a => {
				try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null); }
			}).Where (t => typeof (View).IsAssignableFrom (t) && !t.IsAbstract);
			Type found;
			if (tag.Contains ('.')) {
				var javaName = tag.Replace ('.', '/');
				found = types.FirstOrDefault (t => t.FullName == tag || t.GetCustomAttribute<RegisterAttribute> (false)?.Name == javaName);
			} else {
				found = types.FirstOrDefault (t => t.FullName == "Android.Widget." + tag || t.FullName == "Android.Views." + tag || t.FullName == "Android.Webkit." + tag);
			}
			return found ?? throw new InvalidOperationException ($"No view class for layout tag {tag}.");
		}
	}
}

namespace Android.Views
{
	public abstract partial class LayoutInflater
	{
		public static LayoutInflater From (Context context) => new ResourceLayoutInflater (context);

		public virtual View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot) => Android.Content.Res.AppResources.Inflate (Context, resource, root, attachToRoot);

		sealed class ResourceLayoutInflater : LayoutInflater
		{
			public ResourceLayoutInflater (Context context) : base (context) { }
		}
	}
}

namespace Android.App
{
	using Android.Views;

	public partial class Activity
	{
		View contentView;

		public virtual LayoutInflater LayoutInflater => LayoutInflater.From (this);

		public virtual void SetContentView (int layoutResID) => contentView = LayoutInflater.Inflate (layoutResID, null, false);

		public virtual void SetContentView (View view) => contentView = view;

		public virtual View FindViewById (int id) => contentView?.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;

		// A feature asked for before the content is set is granted.
		public bool RequestWindowFeature (WindowFeatures featureId) => contentView == null;
	}
}
