/*
 * Typed wrapper over a wellbeing-option-item XML element. Each property reads and writes one child
 * element: id, icon, name, type and value by their local names, and an embedded data form by its
 * own XName. Setting a property goes straight to the underlying XML, so the element is the only
 * state.
 */
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Core.Protocol;

public class XSafeZoneWellBeingOptionItem : XFragment<XSafeZoneWellBeingOptionItem>
{
    #region Element: id
    /// <summary>
    /// These child names have no namespace, unlike the item's own XName, which is in
    /// XSafeZoneNames.Namespace.
    /// </summary>
    private static readonly XName IdName = "id";

    public XStringId Id
    {
        get => Get<XStringId>(IdName);
        set => Set(IdName, value);
    }
    #endregion

    #region Element: icon
    private static readonly XName IconName = "icon";

    public string Icon
    {
        get => Get<string>(IconName);
        set => Set(IconName, value);
    }
    #endregion

    #region Element: name
    private static readonly XName NameName = "name";

    public string Name
    {
        get => Get<string>(NameName);
        set => Set(NameName, value);
    }
    #endregion

    #region Element: type
    private static readonly XName TypeName = "type";

    public string Type
    {
        get => Get<string>(TypeName);
        set => Set(TypeName, value);
    }
    #endregion

    #region Element: value
    private static readonly XName ValueName = "value";

    public string Value
    {
        get => Get<string>(ValueName);
        set => Set(ValueName, value);
    }
    #endregion

    #region Element: data-form
    [UsedImplicitly] private static readonly XName[] ElementOrder = { XDataForm.XName };

    public XDataForm DataForm
    {
        get => Get<XDataForm>();
        set => Set(value);
    }
    #endregion

    public static explicit operator XSafeZoneWellBeingOptionItem(XElement value)
        => Cast(value);

    /// <summary>
    /// Lets an item be passed where a form is expected. A null item converts to null instead of
    /// throwing.
    /// </summary>
    public static implicit operator XDataForm(XSafeZoneWellBeingOptionItem value)
        => value?.DataForm;

    public static new readonly XName XName = XSafeZoneNames.Namespace.GetName("wellbeing-option-item");
}
