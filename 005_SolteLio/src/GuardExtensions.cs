/*
 * Builds lazy chains of Func delegates: each combinator returns a new Func that, when invoked,
 * first calls the earlier function and then runs an action, a condition or a follow-on function on
 * its value. Nothing runs until Get or Put invokes the chain, and each invocation reruns every
 * step from the start. The wrapping combinators share one rule: if a later step throws, the value
 * from the earlier function is disposed when it is IDisposable and the exception is rethrown. The
 * caller gets no value in that case, so the chain releases it instead.
 */
namespace SolteLio;

/// <summary>
///     The guard combinator pattern allows for the flow chaining of functions and actions, similiar to normal methods.
///     Essentially, this extension allows functions and actions to be executed like normal methods.
/// </summary>
public static class GuardExtensions
{
    /// <summary>
    ///     Allows for an action to be separately to a preserved instance.
    /// </summary>
    public static Func<T1> Do<T1, T2>([NotNull] this Func<T1> function1, [NotNull] Func<T1, T2> function2) =>
        () =>
        {
            // function1 sits outside the try, so if it throws there is no value yet and nothing is
            // disposed.
            var value = function1();
            try
            {
                // function2's result is ignored; it is used only for its side effects, and the
                // chain keeps yielding the original T1 value.
                function2(value);
                return value;
            }
            catch
            {
                if (value is IDisposable disposable)
                    disposable.Dispose();

                // A bare throw keeps the original exception and its stack trace after the dispose.
                throw;
            }
        };

    /// <summary>
    ///     Allows for an action to be applied based on a presevered instance and condition.
    /// </summary>
    public static Func<T1> Do<T1>([NotNull] this Func<T1> function, bool condition, [NotNull] Action<T1> action) =>
        condition ? Do(function, action) : function;

    /// <summary>
    ///     Allows for an action to be decorated.
    /// </summary>
    public static Func<T1> Do<T1>([NotNull] this Func<T1> function, [NotNull] Action<T1> action) => () =>
                                                                                                    {
                                                                                                        // Decorates without changing the type: the action
                                                                                                        // sees the value and the same value comes back, e.g.
                                                                                                        // Guard.New(() => list).Do(l => l.Add(1)).Get()
                                                                                                        // returns list after the add.
                                                                                                        var value =
                                                                                                            function();
                                                                                                        try
                                                                                                        {
                                                                                                            action(value);
                                                                                                            return value;
                                                                                                        }
                                                                                                        catch
                                                                                                        {
                                                                                                            // The value is disposed only when the action fails;
                                                                                                            // on success it is handed on undisposed.
                                                                                                            if (value is
                                                                                                                IDisposable
                                                                                                                disposable
                                                                                                            )
                                                                                                                disposable
                                                                                                                   .Dispose
                                                                                                                    ();

                                                                                                            throw;
                                                                                                        }
                                                                                                    };

    /// <summary>
    ///     Allows for the retrieval of the decorated value.
    /// </summary>
    public static T Get<T>([NotNull] this Func<T> function) => function();

    /// <summary>
    ///     Allows for the retrieval of the decorated value.
    /// </summary>
    public static T2 Get<T1, T2>([NotNull] this Func<T1> function1, [NotNull] Func<T1, T2> function2) =>
        New(function1, function2).Get();

    /// <summary>
    ///     Allows for the conditional execution of an action.
    /// </summary>
    public static Func<T> If<T>([NotNull] this Func<T> function, Func<T, bool> condition,
        [NotNull] Action<T> action1, [NotNull] Action<T> action2) => () =>
                                                                     {
                                                                         // The condition runs inside the try as well, so a
                                                                         // throwing condition also disposes the value.
                                                                         var value = function();
                                                                         try
                                                                         {
                                                                             // Exactly one of the two actions runs, and the value
                                                                             // is returned whichever branch ran.
                                                                             if (condition(value))
                                                                                 action1(value);
                                                                             else
                                                                                 action2(value);
                                                                             return value;
                                                                         }
                                                                         catch
                                                                         {
                                                                             if (value is IDisposable disposable)
                                                                                 disposable.Dispose();

                                                                             throw;
                                                                         }
                                                                     };

    /// <summary>
    ///     Allows for the conditional execution of an action.
    /// </summary>
    public static Func<T> If<T>([NotNull] this Func<T> function, Func<T, bool> condition, [NotNull] Action<T> action) =>
        () =>
        {
            var value = function();
            try
            {
                // When the condition is false the value passes through unchanged with no action
                // run.
                if (condition(value))
                    action(value);
                return value;
            }
            catch
            {
                // Covers failures in both the condition and the action.
                if (value is IDisposable disposable)
                    disposable.Dispose();

                throw;
            }
        };

    /// <summary>
    ///     Constructs a new nested Func.
    /// </summary>
    public static Func<T2> New<T1, T2>([NotNull] this Func<T1> function1, [NotNull] Func<T1, T2> function2) =>
        () =>
        {
            // Unlike Do, the chain's result becomes function2's output, changing its type from T1
            // to T2.
            var value = function1();
            try
            {
                // On success the T1 value is not disposed here, so function2 or whatever it
                // returns is left to take care of it.
                return function2(value);
            }
            catch
            {
                // Only a failure inside function2 disposes the value; a failure in function1
                // leaves nothing to dispose.
                if (value is IDisposable disposable)
                    disposable.Dispose();

                throw;
            }
        };

    /// <summary>
    /// Runs the whole chain at once and drops the value; failures in the action still dispose it
    /// through Do.
    /// </summary>
    public static void Put<T1>([NotNull] this Func<T1> function, [NotNull] Action<T1> action) =>
        function.Do(action).Get();
}
