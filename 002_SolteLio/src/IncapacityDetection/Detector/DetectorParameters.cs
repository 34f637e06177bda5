/*
 * Holds the five thresholds and timings used to set up the fall and high-g detectors, plus two
 * presets that can be looked up by name. The setters are private, so each With method copies the
 * instance, changes one value on the copy and returns the copy. Shared presets such as Defaults
 * are never altered. Static initializers run in textual order, so Defaults must stay above
 * SensitiveHighGDefaults and both above Profiles, or the later ones would read null.
 */
using System;
using System.Collections.Generic;
using SolteLio.Collections.Generic;
using SolteLio.Threading.Tasks;

namespace SolteLio.IncapacityDetection.Detector;

[CancelAsync]
public sealed class DetectorParameters
{
    /// <summary>
    /// Arguments in constructor order: free-fall maximum 0.25, free-fall minimum duration 0.1,
    /// impact minimum 2.0, impact maximum delay 0.2, high-g threshold 18.5.
    /// </summary>
    public static readonly DetectorParameters Defaults = new(0.25, 0.1, 2.0, 0.2, 18.5);
    /// <summary>
    /// Matches Defaults except that HighGThreshold falls from 18.5 to 13.5.
    /// </summary>
    public static readonly DetectorParameters SensitiveHighGDefaults = Defaults.WithHighGThreshold(13.5);

    /// <summary>
    /// Keys come from nameof, so they are exactly "Defaults" and "SensitiveHighGDefaults".
    /// </summary>
    private static readonly Dictionary<string, DetectorParameters> Profiles = new()
    {
	    { nameof(Defaults), Defaults },
	    { nameof(SensitiveHighGDefaults), SensitiveHighGDefaults }
    };

    public static DetectorParameters GetProfileByName([NotNull] string name)
    {
	    // An unknown name returns null instead of throwing.
	    return Profiles.GetValueOrDefault(name);
    }

    public DetectorParameters(double freeFallMaximumThreshold, double freeFallMinimumDuration, double freeFallImpactMinimumThreshold, double freeFallImpactMaximumDelay, double highGThreshold)
    {
	    FreeFallMaximumThreshold = freeFallMaximumThreshold;
	    FreeFallMinimumDuration = freeFallMinimumDuration;
	    FreeFallImpactMinimumThreshold = freeFallImpactMinimumThreshold;
	    FreeFallImpactMaximumDelay = freeFallImpactMaximumDelay;
	    HighGThreshold = highGThreshold;
    }

    public double FreeFallMaximumThreshold { get; private set; }
    public double FreeFallMinimumDuration { get; private set; }
    public double FreeFallImpactMinimumThreshold { get; private set; }
    public double FreeFallImpactMaximumDelay { get; private set; }
    public double HighGThreshold { get; private set; }

    private DetectorParameters Clone()
    {
	    return (DetectorParameters)MemberwiseClone();
    }

    public DetectorParameters WithFreeFallMaximumThreshold(double newValue)
    {
	    return Clone().Modify(copy => copy.FreeFallMaximumThreshold = newValue);
    }

    public DetectorParameters WithFreeFallMinimumDuration(double newValue)
    {
	    return Clone().Modify(copy => copy.FreeFallMinimumDuration = newValue);
    }

    public DetectorParameters WithFreeFallImpactMinimumThreshold(double newValue)
    {
	    return Clone().Modify(copy => copy.FreeFallImpactMinimumThreshold = newValue);
    }

    public DetectorParameters WithFreeFallImpactMaximumDelay(double newValue)
    {
	    return Clone().Modify(copy => copy.FreeFallImpactMaximumDelay = newValue);
    }

    public DetectorParameters WithHighGThreshold(double newValue)
    {
	    return Clone().Modify(copy => copy.HighGThreshold = newValue);
    }

    /// <summary>
    /// Runs the setter on this instance and returns it, so it is only applied to a fresh clone.
    /// </summary>
    private DetectorParameters Modify(Action<DetectorParameters> func)
    {
	    func(this);
	    return this;
    }
}
