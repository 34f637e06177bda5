namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Carries the motion most recently detected on this device.
    /// </summary>
    public sealed class MotionChanged
    {
        public MotionChanged(Motion motion)
        {
            Motion = motion;
        }

        public Motion Motion { get; }
    }
}
