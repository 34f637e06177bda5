namespace SolteLio.Applications.Services.Android;

/// <summary>
/// Represents the state of tracking of an activity.
/// </summary>
public enum ActivityTrackingState
{
    /// <summary>
    /// The order of declaration sets the underlying values 0, 1 and 2.
    /// </summary>
    Foreground,
    TransitioningToBackground,
    Background
}
