namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// A special attribute used to mark embedded types.
    /// </summary>
    internal sealed class EmbeddedAttribute : global::System.Attribute
    { }
}
