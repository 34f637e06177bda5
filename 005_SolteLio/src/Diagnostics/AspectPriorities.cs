namespace SolteLio.Diagnostics
{
    /// <summary>
    /// The priorities given to aspects that stand together on one member, so they apply in a known
    /// order (the services' CancelAsync uses 0x18000000).
    /// </summary>
    public static class AspectPriorities
    {
        public const int TraceAsync = 0x10000000;
    }
}
