/*
 * Immutable value pairing an activity with a confidence, compared by value. Both equality
 * operators and both Equals overloads go through Equatable.Equals. GetHashCode combines the same
 * two fields that EqualsMembers compares, so two equal motions produce the same hash.
 */
using System;

namespace SolteLio.Applications.Services
{
    public class Motion : IEquatableEx<Motion>
    {
        public static bool operator ==(Motion left, Motion right) => Equatable.Equals(left, right);
        public static bool operator !=(Motion left, Motion right) => !(left == right);

        public Motion(MotionActivity activity, MotionConfidence confidence)
        {
            Activity = activity;
            Confidence = confidence;
        }

        public MotionActivity Activity { get; }
        public MotionConfidence Confidence { get; }

        public override bool Equals(object obj) => Equatable.Equals(this, obj);
        public override int GetHashCode() => Equatable.CombineHashCodes(Activity.GetHashCode(), Confidence.GetHashCode());
        public bool Equals(Motion other) => Equatable.Equals(this, other);
        public bool EqualsMembers([NotNull] Motion other) => Activity == other.Activity && Confidence == other.Confidence;
    }
}
