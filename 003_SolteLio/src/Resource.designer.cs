#pragma warning disable 1591
namespace SolteLio {
    public partial class Resource {
        public partial class Drawable {
            // Resource id from the design library the app ships; the app's build fixes its value.
            public static int navigation_empty_icon = 2131165320;
            private Drawable() {
            }
        }
    }
}
#pragma warning restore 1591
