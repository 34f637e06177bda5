/*
 * Immutable accelerometer sample with three axis components and a timestamp, plus a Euclidean
 * magnitude and a summed-absolute magnitude.
 */
using System;

namespace SolteLio.IncapacityDetection.Accelerometer
{
    public record AccelerationVector
    {
        public AccelerationVector(double X, double Y, double Z, double Timestamp)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
            this.Timestamp = Timestamp;
        }

        // From: https://en.wikipedia.org/wiki/Euclidean_norm
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        // "Manhattan distance" - add up all magnitudes
        public double Sum => Math.Abs(X) + Math.Abs(Y) + Math.Abs(Z);

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public double Timestamp { get; }

        /// <summary>
        /// Deconstruct lets a sample be unpacked by position, as in var (x, y, z, t) = vector.
        /// </summary>
        public void Deconstruct(out double X, out double Y, out double Z, out double Timestamp)
        {
            X = this.X;
            Y = this.Y;
            Z = this.Z;
            Timestamp = this.Timestamp;
        }
    }
}
