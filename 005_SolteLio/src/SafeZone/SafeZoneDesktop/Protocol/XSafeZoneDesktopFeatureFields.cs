using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using System.Linq;

namespace SolteLio.SafeZone.SafeZoneDesktop.Protocol;

/// <summary>
/// Contains various data form field definitions.
/// </summary>
[CommonPatterns, PublicAPI]
public class XSafeZoneDesktopFeatureFields
{
    /// <summary>
    /// A field that controls whether users can sign up with a landline only
    /// </summary>
    public static readonly XDataField<bool> AllowLandlineOnlySignUp = new XDataField<bool>
    {
        Name = (XDataName)"allow_landline_only_signup",
        Type = "boolean",
        Label = "Allow landline only signup in SafeZone Desktop",
        Description =
            "If true, either a fixed (landline) phone or mobile phone can be used when signing up with SafeZone Desktop.",
        Converter = values => !values.IsEmpty() && (bool)values.FirstOrDefault()
    }.AsSealed();
}
