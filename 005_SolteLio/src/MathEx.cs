using System;

namespace SolteLio
{
    /// <summary>
    /// Provides extensions to the the <see cref="Math"/> class.
    /// </summary>
    public static class MathEx
    {
        /// <summary>
        /// Aligns the specified value according to the provided alignment amounts. The returned value is the lowest value larget than the
        /// original value that is aligned to a multiple of the provided alignment amount.
        /// </summary>
        /// <param name="value">The value to align.</param>
        /// <param name="alignment">The alignment factor.</param>
        /// <returns>Returns the closest value larger than or equal to <paramref name="value"/> that aligned to the a manitude o <paramref name="alignment"/>.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">value - Alignment value is invalid.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">value - Alignment value is invalid.</exception>
        public static int Align([GreaterThanOrEqualTo(0)] this int value, [GreaterThan(0)] int alignment)
        {
            Requires.GreaterThanOrEqualTo(value, 0, nameof(value));
            Requires.GreaterThan(alignment, 0, nameof(alignment));
            // The second modulo keeps values that are already aligned unchanged. For example,
            // Align(10, 4) = 10 + (4 - 2) % 4 = 12, and Align(8, 4) = 8 + 4 % 4 = 8. The sum can
            // overflow when value is close to int.MaxValue.
            return value + (alignment - (value % alignment)) % alignment;
        } // Align

        /// <summary>
        /// Calculates the difference between <paramref name="value"/> and the value returned by a call to <seealso cref="Align(int, int)" /> using the same arguments.
        /// </summary>
        /// <param name="value">The value to align.</param>
        /// <param name="alignment">The alignment factor.</param>
        /// <returns>Returns the amount that should be added to <paramref name="value"/> to produce a value larger than or equal to <paramref name="value"/> that is aligned to 
        /// a multiple of <paramref name="alignment"/>.</returns>
        public static int AlignRem([GreaterThanOrEqualTo(0)] int value, [GreaterThan(0)] int alignment)
        {
            Requires.GreaterThanOrEqualTo(value, 0, nameof(value));
            Requires.GreaterThan(alignment, 0, nameof(alignment));
            // The result is always from 0 to alignment - 1. For example, AlignRem(10, 4) = 2 and
            // AlignRem(8, 4) = 0.
            return (alignment - (value % alignment)) % alignment;
        } // AlignRem
    } // MathEx
} // namespace SolteLio
