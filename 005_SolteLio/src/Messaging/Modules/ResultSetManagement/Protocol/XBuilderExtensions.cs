namespace SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

using SolteLio.Messaging.Stanzas;

/// <summary>
/// Contains extender methods 
/// </summary>
public static class XBuilderExtensions
{
    #region Methods
    
    /// <summary>
    /// Create a <see cref="XRsmSet"/> with the <see cref="IRsmSet.After"/>
    /// and the <see cref="IRsmSet.Max"/>
    /// </summary>
    public static XRsmSet After(this XBuilder<XRsmSet> builder, string after, int max)
    {
        // The builder argument only selects the extension; a fresh set is created on every call.
        return new XRsmSet
               {
                   After = after,
                   Max   = max
               };
    }
    
    /// <summary>
    /// Create a <see cref="XRsmSet"/> with the <see cref="IRsmSet.Max"/>
    /// </summary>
    public static XRsmSet Max(this XBuilder<XRsmSet> builder, int max)
    {
        // With no After value, the request starts from the beginning of the result set.
        return new XRsmSet
               {
                   Max = max
               };
    }

    #endregion
}
