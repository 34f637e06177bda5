using System;

namespace SolteLio {
    
    public static class ToExtension {
        /// <summary>
        /// Applies function to value, allowing a conversion to be chained in a fluent expression.
        /// </summary>
        public static T2 To<T1, T2>([NotNull] this T1 value, [NotNull] Func<T1, T2> function) {
            return function(value);
        }

        /// <summary>
        /// Applies action to value and returns the value itself, so it can be filled in a fluent expression.
        /// </summary>
        public static T Self<T>([NotNull] this T value, [NotNull] Action<T> action) {
            action(value);
            return value;
        }
    }
}
