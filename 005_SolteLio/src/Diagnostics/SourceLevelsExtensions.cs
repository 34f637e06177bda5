namespace SolteLio.Diagnostics
{
    /// <summary>
    /// Provides extension methods for the <see cref="System.Diagnostics.SourceLevels"/> type.
    /// </summary>
    public static class SourceLevelsExtensions
    {
        /// <summary>
        /// Converts a <see cref="System.Diagnostics.SourceLevels"/> value to its
        /// equivalent <see cref="TracerLevels"/> value.
        /// </summary>
        /// <param name="sourceLevels">
        /// The <see cref="System.Diagnostics.SourceLevels"/> value to convert to
        /// a <see cref="TracerLevels"/> value.
        /// </param>
        /// <returns>
        /// A <see cref="TracerLevels"/> value that represents the specified <see cref="System.Diagnostics.SourceLevels"/>
        /// value.
        /// </returns>
        public static TracerLevels ToTracerLevels(this System.Diagnostics.SourceLevels sourceLevels)
        {
            // Only exact values match; combined flag values that differ from the named levels fall
            // back to Off.
            switch (sourceLevels)
            {
            case System.Diagnostics.SourceLevels.All:
                // All maps to ActivityTracing, the most inclusive tracer level.
                return TracerLevels.ActivityTracing;
            case System.Diagnostics.SourceLevels.Off:
                return TracerLevels.Off;
            case System.Diagnostics.SourceLevels.Critical:
                return TracerLevels.Critical;
            case System.Diagnostics.SourceLevels.Error:
                return TracerLevels.Error;
            case System.Diagnostics.SourceLevels.Warning:
                return TracerLevels.Warning;
            case System.Diagnostics.SourceLevels.Information:
                return TracerLevels.Information;
            case System.Diagnostics.SourceLevels.Verbose:
                return TracerLevels.Verbose;
            default:
                return TracerLevels.Off;
            }
        }
    }
}
