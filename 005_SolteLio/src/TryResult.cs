/*
 * Carries an optional value as a flag plus a result. It works with the Try pattern through
 * TryGetResult, and with conditions and assignments through implicit conversions. The static
 * helpers build instances, and False is one shared instance whose Result stays at default(T).
 */
namespace SolteLio {
    public static class TryResult {
        public static TryResult<T> False<T>() {
            return TryResult<T>.False;
        }

        public static TryResult<T> FromResult<T>(T result) {
            return new TryResult<T>(result);
        }

        public static bool TryGetResult<T>(TryResult<T> tryResult, out T result) {
            result = tryResult.Result;
            // When there is no result, result receives default(T) and the method returns false.
            return tryResult.HasResult;
        }
    }

    public sealed class TryResult<T> {
        /// <summary>Represents a missing value.</summary>
        public static readonly TryResult<T> False = new TryResult<T>();

        public static implicit operator bool([NotNull] TryResult<T> value) {
            return value.HasResult;
        }

        public static implicit operator T([NotNull] TryResult<T> value) {
            // Returns default(T) when HasResult is false, so callers should check the flag first.
            return value.Result;
        }

        public TryResult(T result) {
            HasResult = true;
            Result = result;
        }

        /// <summary>
        /// Leaves HasResult false and Result at default(T). False uses this constructor.
        /// </summary>
        public TryResult() {
        }

        public bool HasResult { get; }

        public T Result { get; }
    }
}
