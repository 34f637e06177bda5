using Object = Java.Lang.Object;

namespace SafeTrans.UI.Main;

/// <summary>
/// One row of the side drawer, as the drawer adapter hands it out.
/// </summary>
public class DrawerRow : Object
{
    public DrawerRowType Type { get; set; }

    /// <summary>
    /// The text of a separator row; null shows no label.
    /// </summary>
    public string Title { get; set; }
}
