namespace SolteLio.Diagnostics.Core
{
    /// <summary>
    /// The levels a <see cref="LogAttribute"/> logs at.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Diagnostics,
    }
}
