namespace SolteLio
{
    /// <summary>
    /// Provides methods to help implementing value object equality.
    /// </summary>
    public static class Equatable
    {
        /// <summary>
        /// Combines the hashcodes of multiple fields.
        /// </summary>
        /// <param name="hashCodes">Hashcodes of fields to combine.</param>
        /// <returns>Combined hashcode of the fields.</returns>
        public static int CombineHashCodes([NotNull] params int[] hashCodes)
        {
            // An empty array returns 0.
            Validate.Argument.IsNotNull(hashCodes, nameof(hashCodes));
            int result = 0;
            foreach (int hashCode in hashCodes)
            {
                // Overflow wraps in the default unchecked context, and order matters. For example,
                // {1, 2} gives (1 * 397) ^ 2 = 399, while {2, 1} gives (2 * 397) ^ 1 = 795.
                result = (result * 397) ^ hashCode;
            }

            return result;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the left instance.
        /// </summary>
        /// <typeparam name="T">The type of object to compare.</typeparam>
        /// <param name="left">The instance to compare to.</param>
        /// <param name="right">The object to compare to the current instance.</param>
        /// <returns><c>true</c> if both objects are equal; otherwise, <c>false</c>.</returns>
        public static bool Equals<T>(
            this T left,
            object? right)
            where T : IEquatable<T>
        {
            // This is true when both are null. For a value-type T both arguments are boxed
            // separately, so it is never true.
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (right == null)
            {
                return false;
            }

            if (left == null)
            {
                return false;
            }

            // The type test also accepts types derived from T.
            if (right is not T right2)
            {
                return false;
            }

            return left.Equals(right2);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the left instance.
        /// </summary>
        /// <typeparam name="T">The type of object to compare.</typeparam>
        /// <param name="left">The instance to compare to.</param>
        /// <param name="right">The object to compare to the current instance.</param>
        /// <returns><c>true</c> if both objects are equal; otherwise, <c>false</c>.</returns>
        public static bool Equals<T>(
            this T left,
            T? right)
            where T : IEquatableEx<T>
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (right == null)
            {
                return false;
            }

            if (left == null)
            {
                return false;
            }

            // EqualsMembers is only reached with two non-null, distinct references.
            return left.EqualsMembers(right);
        }
    }
}
