// Stand-in for more of android.view, android.widget, android.graphics and java.lang.reflect as the SafeZone start screens call them: focus, colours, layout params, window flags, animations kept as set; a declared field read through reflection on the stand-in's own field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
	public abstract partial class Context
	{
		public virtual void StartActivity (Type type) => StartActivity (new Intent (this, type));
	}
}

namespace Java.Lang
{
	public sealed partial class Class
	{
		// The named field of the class, as the stand-in declares it (instance fields, any access).
		public Java.Lang.Reflect.Field GetDeclaredField (string name)
		{
			// Only instance fields are searched, so a static field throws NoSuchFieldException
			// here, where Java's getDeclaredField finds it.
			var field = (Android.Runtime.JNIEnv.Lookup (Handle) as Type)?.GetField (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return field != null ? new Java.Lang.Reflect.Field (field) : throw new Java.Lang.NoSuchFieldException (name);
		}
	}

	public class NoSuchFieldException : Java.Lang.Exception
	{
		public NoSuchFieldException (string message) : base (message) { }
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed class Field : Java.Lang.Object
	{
		readonly FieldInfo field;

		internal Field (FieldInfo field) { this.field = field; }

		public bool Accessible { get; set; }

		/// <summary>
		/// Reads a private field whether or not Accessible is set, where Java throws
		/// IllegalAccessException; a value that is not a Java.Lang.Object comes back null instead
		/// of boxed.
		/// </summary>
		public Java.Lang.Object Get (Java.Lang.Object obj) => field.GetValue (obj) as Java.Lang.Object;
	}
}

namespace Android.Graphics
{
	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public sealed class Typeface : Java.Lang.Object
	{
		Typeface (TypefaceStyle style) { Style = style; }
		public TypefaceStyle Style { get; }
		public static Typeface Default { get; } = new Typeface (TypefaceStyle.Normal);
		/// <summary>
		/// The family is dropped, and only the style is kept.
		/// </summary>
		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface (style);
	}
}

namespace Android.Views
{
	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 128 }

	// The activity's window: only its flags are kept.
	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		public WindowManagerFlags Flags { get; private set; }
		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;
	}

	// Menus are not drawn here: inflating one adds nothing.
	[Register ("android/view/MenuInflater", DoNotGenerateAcw = true)]
	public class MenuInflater : Java.Lang.Object
	{
		public void Inflate (int menuRes, IMenu menu) { }
	}

	public abstract partial class ViewGroup
	{
		[Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
		}

		// The params a child gets when added without any: a layout's own kind.
		protected virtual LayoutParams GenerateDefaultLayoutParams () => new LayoutParams ();

		internal LayoutParams DefaultLayoutParams () => GenerateDefaultLayoutParams ();
	}

	public partial class View
	{
		static View focused;

		public string ContentDescription { get; set; }
		public Color BackgroundColor { get; private set; }
		public float Rotation { get; set; }
		public bool IsDirty => false;
		public Android.OS.IBinder WindowToken => null;

		ViewGroup.LayoutParams layoutParameters;

		// A view in a layout has its parent's kind of params.
		public ViewGroup.LayoutParams LayoutParameters {
			get => layoutParameters ??= Parent?.DefaultLayoutParams ();
			set => layoutParameters = value;
		}

		public void SetBackgroundColor (Color color) => BackgroundColor = color;
		public void StartAnimation (Android.Views.Animations.Animation animation) => Animation = animation;

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public event EventHandler<FocusChangeEventArgs> FocusChange;

		// One view of the process has the focus; giving it to another takes it from the first.
		public bool RequestFocus ()
		{
			// Any view takes the focus and gets true back here, where Android refuses a view that
			// cannot take focus and keeps focus per window, not per process.
			if (focused == this)
				return true;
			var previous = focused;
			focused = this;
			previous?.FocusChange?.Invoke (previous, new FocusChangeEventArgs (false));
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true));
			return true;
		}

		public bool IsFocused => focused == this;

		internal static View Focused => focused;
	}
}

namespace Android.Views.Animations
{
	public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }

	public interface IInterpolator : IJavaObject
	{
	}

	[Register ("android/view/animation/LinearInterpolator", DoNotGenerateAcw = true)]
	public class LinearInterpolator : Java.Lang.Object, IInterpolator
	{
	}

	public abstract partial class Animation
	{
		public long Duration { get; set; }
		public IInterpolator Interpolator { get; set; }
		public bool FillAfter { get; set; }
	}

	[Register ("android/view/animation/RotateAnimation", DoNotGenerateAcw = true)]
	public class RotateAnimation : Animation
	{
		public RotateAnimation (float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
		{
			// The pivot arguments are dropped, and only the angles are kept.
			FromDegrees = fromDegrees;
			ToDegrees = toDegrees;
		}

		public float FromDegrees { get; }
		public float ToDegrees { get; }
	}
}

namespace Android.Widget
{
	using Android.Views;

	public enum LayoutRules { AlignParentTop = 10, CenterVertical = 15 }

	public partial class RelativeLayout
	{
		[Register ("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public HashSet<LayoutRules> Rules { get; } = new HashSet<LayoutRules> ();
			public void AddRule (LayoutRules verb) => Rules.Add (verb);
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams ();
	}

	public partial class TextView
	{
		public Color TextColor { get; private set; }
		public Typeface Typeface { get; private set; }
		public void SetTextColor (Color color) => TextColor = color;
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create (tf, style);
	}

}

namespace Android.App
{
	using Android.Views;

	public partial class Activity
	{
		Window window;

		public Window Window => window ??= new Window ();
		public MenuInflater MenuInflater => new MenuInflater ();
		public bool IsTaskInBackground { get; private set; }

		// The focused view, if it is one of this activity's.
		public View CurrentFocus => View.Focused?.Context == this ? View.Focused : null;

		/// <summary>
		/// Always succeeds here, where Android moves the task only when nonRoot is true or this is
		/// the task's root activity, and otherwise gives false.
		/// </summary>
		public bool MoveTaskToBack (bool nonRoot) => IsTaskInBackground = true;
	}
}

namespace Android
{
	public static partial class Resource
	{
		public static class Color
		{
			public const int Transparent = 17170445;
		}
	}
}

namespace Android.Content.Res
{
	internal static partial class AppResources
	{
		// A colour of the app's values/colors.xml, "#RRGGBB" or "#AARRGGBB".
		public static int GetColor (Context context, int resId)
		{
			var name = NameOf (context, "Color", resId)
				?? throw new ResourcesNotFoundException ($"Color resource ID #0x{resId:x}");
			var value = Load (context, "values/colors.xml")?.Root?.Elements ("color").FirstOrDefault (e => (string) e.Attribute ("name") == name)
				?? throw new ResourcesNotFoundException ($"Color {name} is not shipped.");
			var argb = Convert.ToUInt32 (value.Value.Trim ().TrimStart ('#'), 16);
			return (int) (value.Value.Trim ().Length <= 7 ? argb | 0xff000000 : argb);
		}
	}
}

namespace Android.Content
{
	public abstract partial class Context
	{
		public int GetColor (int id) => Android.Content.Res.AppResources.GetColor (this, id);
	}
}

namespace Android.Net
{
	public class ParseException : Java.Lang.RuntimeException
	{
		public ParseException (string message) : base (message) { }
	}
}

namespace Android.App
{
	public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }

	public partial class Notification
	{
		// The buttons under the notification, each starting its intent.
		public List<(int Icon, string Title, PendingIntent Intent)> Actions { get; } = new List<(int, string, PendingIntent)> ();
	}
}

namespace Android.Hardware.Camera2
{
	// The device here has no camera: the list is empty.
	[Register ("android/hardware/camera2/CameraManager", DoNotGenerateAcw = true)]
	public sealed class CameraManager : Java.Lang.Object
	{
		public string [] GetCameraIdList () => new string [0];

		/// <summary>
		/// Throws RuntimeException for every id here, where Android's setTorchMode throws
		/// IllegalArgumentException for an id it does not know.
		/// </summary>
		public void SetTorchMode (string cameraId, bool enabled) => throw new Java.Lang.RuntimeException ($"No camera {cameraId}.");
	}
}

namespace Android.Views.Accessibility
{
	// No screen reader runs here unless a run turns touch exploration on; the change is announced to listeners.
	[Register ("android/view/accessibility/AccessibilityManager", DoNotGenerateAcw = true)]
	public sealed class AccessibilityManager : Java.Lang.Object
	{
		bool touchExploration;

		public class TouchExplorationStateChangeEventArgs : EventArgs
		{
			public TouchExplorationStateChangeEventArgs (bool enabled) { Enabled = enabled; }
			public bool Enabled { get; }
		}

		public event EventHandler<TouchExplorationStateChangeEventArgs> TouchExplorationStateChange;

		public bool IsEnabled => touchExploration;

		public bool IsTouchExplorationEnabled {
			get => touchExploration;
			set {
				if (touchExploration == value)
					return;
				touchExploration = value;
				TouchExplorationStateChange?.Invoke (this, new TouchExplorationStateChangeEventArgs (value));
			}
		}
	}
}
