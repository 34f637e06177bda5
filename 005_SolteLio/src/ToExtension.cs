using System;

namespace SolteLio {
    
    public static class ToExtension {
        /// <summary>
        /// Applies function to value, allowing a conversion to be chained in a fluent expression.
        /// </summary>
        public static T2 To<T1, T2>([NotNull] this T1 value, [NotNull] Func<T1, T2> function) {
            return function(value);
        }
    }
}
