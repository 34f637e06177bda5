namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Message with no payload. Raised when the diagnostics shown should be gathered again; each
    /// diagnostics service refreshes on it.
    /// </summary>
    public sealed class RefreshDiagnosticsRequested
    {
    }
}
