/*
 * Java object holding a drawer row's type and optional title, returned by the adapter's GetItem.
 */
using Java.Lang;

namespace SafeZoneApp.UI.Main
{
    public class DrawerRow : Object
    {
        public string? Title { get; set; }

        public DrawerRowType Type { get; set; }
    }
}
