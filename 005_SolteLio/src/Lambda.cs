using System;
using SolteLio.Annotations;
using System.Collections.Generic;
using System.Linq;

namespace SolteLio
{
    /// <summary>
    /// Provides static methods for creating lambdas.
    /// </summary>
    public static class Lambda
    {
        /// <summary>
        /// Converts a method into a parameterless <see cref="Action"/> delegate.
        /// </summary>
        /// <param name="action">The method to convert.</param>
        /// <returns>A parameterless <see cref="Action"/> delegate.</returns>
        /// <remarks>This method serves only as an overload resolution hint and the return value may be ignored.</remarks>
        /// <example>
        /// <code>
        /// var array = new[] { 1, 2, 3, 4, 4, 5 };
        /// var list = new List( array );
        /// var seq = array.AsEnumerable();
        /// var operations = new[] { Lambda.AsAction(list.Add), Lambda.AsAction(list.Clear), Lambda.AsAction(list.Reverse) };
        /// foreach (var operation in operations) 
        /// {
        ///     operation();
        ///     var copy = list.ToArray();
        ///     Console.WriteLine(copy.SequenceEqual(seq) ? "ok" : "error" );
        /// {
        /// </code>
        /// </example>
        [PublicAPI]
        public static Action AsAction([NotNull] Action action)
        {
            Requires.NotNull(action, nameof(action));
            // The same delegate instance is returned. The method exists only so that a method
            // group such as list.Clear can be given a concrete delegate type.
            return action;
        } // AsAction

        /// <summary>
        /// Converts a method into a single <typeparamref name="T"/> argument <see cref="Action{T}"/> delegate.
        /// </summary>
        /// <param name="action">The method to convert.</param>
        /// <returns>The <typeparamref name="T"/> argument <see cref="Action{T}"/> delegate.</returns>
        /// <remarks>This method serves only as an overload resolution hint and the return value may be ignored.</remarks>
        /// <example>
        /// <code>
        /// var array = new[] { 1, 2, 3, 4, 4, 5 };
        /// var list = new List( array );
        /// var seq = array.AsEnumerable();
        /// var operations = new[] { Lambda.AsAction(list.Add), Lambda.AsAction(list.Remove) };
        /// foreach (var operation in operations) 
        /// {
        ///     operation(4);
        ///     var copy = list.ToArray();
        ///     Console.WriteLine(copy.SequenceEqual(seq) ? "ok" : "error" );
        /// {
        /// </code>
        /// </example>
        [PublicAPI]
        public static Action<T> AsAction<T>([NotNull] Action<T> action)
        {
            Requires.NotNull(action, nameof(action));
            // Giving T explicitly chooses between overloaded method groups that take one argument
            // each.
            return action;
        } // AsAction

        /// <summary>
        /// Converts a method into a parameterless <see cref="Func{TResult}"/> delegate.
        /// </summary>
        /// <param name="func">The <see cref="Func{TResult}"/> delegate.</param>
        /// <returns>The parameterless <see cref="Func{TResult}"/> delegate.</returns>
        /// <remarks>This method serves only as an overload resolution hint and the return value may be ignored.</remarks>
        /// <example>
        /// <code>
        /// var array = new[] { 1, 2, 3, 4, 4, 5 };
        /// var seq = array.AsEnumerable();
        /// var operations = new[] { Lambda.AsFunc(seq.ToArray), Lambda.AsFunc(seq.ToReverseArray) };
        /// foreach (var operation in operations) 
        /// {
        ///     var result = operation();
        ///     Console.WriteLine(result.SequenceEqual(seq) ? "ok" : "error" );
        /// {
        /// </code>
        /// </example>
        [PublicAPI]
        public static Func<TResult> AsFunc<TResult>([NotNull] Func<TResult> func)
        {
            Requires.NotNull(func, nameof(func));
            // Used to give a type to a method group in places, such as array initializers, where
            // nothing else gives one.
            return func;
        } // AsFunc

        /// <summary>
        /// Converts a method into a single-parameter <see cref="Func{T,TResult}"/> delegate.
        /// </summary>
        /// <param name="func">The <see cref="Func{TResult}"/> delegate.</param>
        /// <returns>The single-parameter <see cref="Func{T,TResult}"/> delegate.</returns>
        /// <remarks>This method serves only as an overload resolution hint and the return value may be ignored.</remarks>
        /// <example>
        /// <code>
        /// var array = new[] { 1, 2, 3, 4, 4, 5 };
        /// var seq = array.AsEnumerable();
        /// var operations = new[] { Lambda.AsFunc&lt;IEnumerable&lt;int>, IReadOnlyList&lt;int>>(seq.ToArray), Lambda.AsFunc&lt;IEnumerable&lt;int>, IReadOnlyList&lt;int>>(seq.ToReverseArray) };
        /// foreach (var operation in operations) 
        /// {
        ///     var result = operation(seq);
        ///     Console.WriteLine(result.SequenceEqual(seq) ? "ok" : "error" );
        /// {
        /// </code>
        /// </example>
        [PublicAPI]
        public static Func<T, TResult> AsFunc<T, TResult>([NotNull] Func<T, TResult> func)
        {
            Requires.NotNull(func, nameof(func));
            // When the method group alone does not settle the types, T and TResult usually have to
            // be written out, as in the example.
            return func;
        } // AsFunc
    } // class Lambda
} // namespace SolteLio
