namespace SafeTrans.UI.Main;

/// <summary>
/// Represents the rows that can be in the drawer.
/// </summary>
public enum DrawerRowType
{
    /// <summary>
    /// Provides data binding context for the profile card and its respond visual component.
    /// </summary>
    Profile,

    ///<summary>
    /// Just a separator between rows of items in the drawer.
    /// </summary>
    Seperator,

    /// <summary>
    /// Open privacy policy directly without having to click
    /// on the Open Source Credits.
    /// </summary>
    PrivacyPolicy,

    /// <summary>
    /// Open terms and conditions directly without having to click
    /// the on Open Source Credits.
    /// </summary>
    TermsAndConditions,

    /// <summary>
    /// Provides data binding context for the Open Source Credits button.
    /// </summary>
    VersionButton,

    ///<summary>
    /// Provide the data binding context for the Feedback button.
    ///</summary>
    Feedback,

    /// <summary>
    /// Provide the data binding context for the Sign Out button.
    /// </summary>
    SignOut,

    ///<summary>Encode the number of row types available. </summary>
    Count
}
